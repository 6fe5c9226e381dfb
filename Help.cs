/*
 * A help window that shows one help picture at a time inside a scrolling panel, picked by a grid
 * of image buttons. Each click handler first shows its own button as pressed. It then calls
 * LoadHelpImage, which returns the button stored in lastBtnClicked to its normal look and loads
 * the picture. Only after that does the handler store itself in lastBtnClicked. The resource name
 * gets a prefix chosen by the SweetLibrary edition flags. The second constructor opens the window
 * on a named picture and highlights the matching button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace Fennoro
{
	public class Help : System.Windows.Forms.Form
	{
		/// <summary>
		/// Button currently shown pressed. LoadHelpImage calls ShowNormal on it, so it must be set
		/// before any LoadHelpImage call; both constructors set it before that point.
		/// </summary>
		private MyButton lastBtnClicked;
		private System.ComponentModel.IContainer components;
		protected MyButton closeBtn;
		protected MyButton conversationBtn;
		protected MyButton grammarBtn;
		protected MyButton pronunciationBtn; 
		protected MyButton wordPowerBtn;
		protected MyButton listeningBtn;
		protected MyButton culturalPointsBtn;
		protected MyButton readingBtn;
		protected MyButton dictionaryBtn;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		protected MyButton virtualLearningBtn;
		protected MyButton optionsBtn;
		protected MyButton evaluationBtn;
		protected MyButton progressRepBtn;
		protected MyButton noteBtn;
		protected MyButton generalHlpBtn;
		protected MyButton humanCompareBtn;
		protected MyButton smartEngineCompareBtn;
		protected MyButton startBtn;
	
		public Help()
		{
			// Set style used for drawing transparency 
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// UserPaint, AllPaintingInWmPaint and DoubleBuffer make the form paint in one buffered
			// pass, which limits flicker over the stretched background image.
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();
			// Pins the picture to the panel's corner and makes it 20 pixels narrower than the
			// panel, leaving room for the vertical scroll bar that AutoScroll adds for tall
			// pictures; with the designer width of 861 the picture becomes 841 wide.
			pictureBox1.Left = 1;
			pictureBox1.Top = 1;   
			pictureBox1.Width = panel1.Width-20;
			// Gives the first click a button to release; this constructor loads no picture itself.
			this.lastBtnClicked = conversationBtn;
			if (SweetLibrary.SweetLiteVersion)
				SetHelpButtonImageasForSweetLite();

		}
		public Help(string imageFileName)
		{
			// Set style used for drawing transparency 
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();
			if (SweetLibrary.SweetLiteVersion)
				SetHelpButtonImageasForSweetLite();
			pictureBox1.Left = 1;
			pictureBox1.Top = 1;   
			pictureBox1.Width = panel1.Width-20;
			this.lastBtnClicked = conversationBtn;
			// Here LoadHelpImage releases conversationBtn, which was set just above.
			LoadHelpImage(imageFileName);
			// Fallback for names the switch does not list; each listed case overrides it.
			this.lastBtnClicked = generalHlpBtn;
			// The name is upper-cased before matching, so "ReadingHlp.jpg" hits "READINGHLP.JPG"
			// and presses readingBtn. Any other name, such as "dictionaryHlp.jpg", still shows its
			// picture but presses generalHlpBtn.
			switch(imageFileName.ToUpper())
			{
				case "ROLEPLAYHLP.JPG":
					this.smartEngineCompareBtn.ShowAlwaysClicked();
					this.lastBtnClicked = smartEngineCompareBtn;
					break;
				case "CULTURALPOINTSHLP.JPG":
					this.culturalPointsBtn.ShowAlwaysClicked();
					this.lastBtnClicked = culturalPointsBtn;
					break;
				case "CONVERSATIONHLP.JPG":
					this.conversationBtn.ShowAlwaysClicked();
					this.lastBtnClicked = conversationBtn;
					break;
				case "PRONUNCIATIONHLP.JPG":
					this.pronunciationBtn.ShowAlwaysClicked();
					this.lastBtnClicked = pronunciationBtn;
					break;
				case "GRAMMARHLP.JPG":
					this.grammarBtn.ShowAlwaysClicked();
					this.lastBtnClicked = grammarBtn;
					break;
				case "READINGHLP.JPG":
					this.readingBtn.ShowAlwaysClicked();
					this.lastBtnClicked = readingBtn;
					break;
				case "WORDPOWERHLP.JPG":
					this.wordPowerBtn.ShowAlwaysClicked();
					this.lastBtnClicked = wordPowerBtn;
					break;
				case "LISTENINGHLP.JPG":
					this.listeningBtn.ShowAlwaysClicked();
					this.lastBtnClicked = listeningBtn;
					break;
				default:
					this.generalHlpBtn.ShowAlwaysClicked();
					break;
			}

		}
		/// <summary>
		/// Lite edition: replaces the form background and six button backgrounds with LITE images,
		/// and sets each button's NormalImageFileName to the same name as the image just loaded.
		/// </summary>
		private void SetHelpButtonImageasForSweetLite()
		{
			BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELPBACK.JPG");
			virtualLearningBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_AMOZESHGAHBTNNORM.JPG");
			optionsBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_EMKANATBTNNorm.jpg");
			evaluationBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_EMTIAZDEHIBTNNorm.jpg");
			progressRepBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_NEMODARBTNNorm.jpg");
			noteBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_NOTEBTNNorm.jpg");
			smartEngineCompareBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITEHELP_RPHOSHMANDBTNNorm.jpg");
    
			virtualLearningBtn.NormalImageFileName = "LITEHELP_AMOZESHGAHBTNNORM.JPG";
			optionsBtn.NormalImageFileName = "LITEHELP_EMKANATBTNNorm.jpg";
			evaluationBtn.NormalImageFileName =  "LITEHELP_EMTIAZDEHIBTNNorm.jpg";
			progressRepBtn.NormalImageFileName =  "LITEHELP_NEMODARBTNNorm.jpg";
			noteBtn.NormalImageFileName =  "LITEHELP_NOTEBTNNorm.jpg";
			smartEngineCompareBtn.NormalImageFileName =  "LITEHELP_RPHOSHMANDBTNNorm.jpg";
		}

		/// <summary>
		/// Hides six buttons, then moves generalHlpBtn and startBtn into the row of the hidden
		/// optionsBtn and evaluationBtn; with designer values both move from top 2 to top 39.
		/// Hidden controls keep their Top, so reading it after hiding still works.
		/// </summary>
		private void SetHelpButtonForSweetLite()
		{
			virtualLearningBtn.Visible = false;
			optionsBtn.Visible = false;
			evaluationBtn.Visible = false;
			progressRepBtn.Visible = false;
			noteBtn.Visible = false;
			smartEngineCompareBtn.Visible = false;

			generalHlpBtn.Top = optionsBtn.Top;
			startBtn.Top = evaluationBtn.Top;
		}
	
		private void closeBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Picks the resource name by edition. Lite prefixes "LITE" to every name. The network
		/// edition prefixes "NET" only to names containing "EMKANATHLP" or "STARTHLP", so
		/// "STARTHLP.JPG" becomes "NETSTARTHLP.JPG". Any other case uses the name as given.
		/// </summary>
		private void LoadHelpImage(string ImageFileName)
		{
			lastBtnClicked.ShowNormal();
			if (SweetLibrary.SweetLiteVersion)
				pictureBox1.BackgroundImage = SharedResources.LoadImageFromResourceFile("LITE" + ImageFileName);
			else if (SweetLibrary.NetworkVersion)
			{
				// String.Contains is case-sensitive; the upper-case names passed by
				// optionsBtn_Click and startBtn_Click are the ones that match.
				if (ImageFileName.Contains("EMKANATHLP") | ImageFileName.Contains("STARTHLP"))
					pictureBox1.BackgroundImage = SharedResources.LoadImageFromResourceFile("NET" + ImageFileName);
				else
					pictureBox1.BackgroundImage = SharedResources.LoadImageFromResourceFile(ImageFileName);
			}
			else  
				pictureBox1.BackgroundImage = SharedResources.LoadImageFromResourceFile(ImageFileName);
			// Height follows the loaded image while width stays fixed, so a picture taller than
			// the 408-pixel panel makes the panel scroll.
			pictureBox1.Height = pictureBox1.BackgroundImage.Height;
			pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
		}
	
		/// <summary>
		/// Shared pattern for every handler below. lastBtnClicked is assigned only after
		/// LoadHelpImage, so that call releases the earlier button and not the one just pressed.
		/// </summary>
		private void coverationBtn_Click(object sender, System.EventArgs e)
		{
			this.conversationBtn.ShowAlwaysClicked();
			LoadHelpImage("ConversationHlp.jpg");
			this.lastBtnClicked = conversationBtn;
		}

		private void grammarBtn_Click(object sender, System.EventArgs e)
		{
			this.grammarBtn.ShowAlwaysClicked();
			LoadHelpImage("GrammarHlp.jpg");
			this.lastBtnClicked = grammarBtn;
		}

		private void pronunciationBtn_Click(object sender, System.EventArgs e)
		{
			this.pronunciationBtn.ShowAlwaysClicked();
			LoadHelpImage("pronunciationHlp.jpg");
			this.lastBtnClicked = pronunciationBtn;
		}

		private void listeningBtn_Click(object sender, System.EventArgs e)
		{
			this.listeningBtn.ShowAlwaysClicked();
			LoadHelpImage("listeningHlp.jpg");
			this.lastBtnClicked = listeningBtn;
		}

		private void wordPowerBtn_Click(object sender, System.EventArgs e)
		{
			this.wordPowerBtn.ShowAlwaysClicked();
			LoadHelpImage("wordPowerHlp.jpg");
			this.lastBtnClicked = wordPowerBtn;
		}

		private void readingBtn_Click(object sender, System.EventArgs e)
		{
			this.readingBtn.ShowAlwaysClicked();
			LoadHelpImage("readingHlp.jpg");
			this.lastBtnClicked = readingBtn;
		}

		private void culturalPointsBtn_Click(object sender, System.EventArgs e)
		{
			this.culturalPointsBtn.ShowAlwaysClicked();
			LoadHelpImage("culturalPointsHlp.jpg");
			this.lastBtnClicked = culturalPointsBtn;
		}

		private void dictionaryBtn_Click(object sender, System.EventArgs e)
		{
			this.dictionaryBtn.ShowAlwaysClicked();
			LoadHelpImage("dictionaryHlp.jpg");
			this.lastBtnClicked = dictionaryBtn;
		}

		private void virtualLearningBtn_Click(object sender, System.EventArgs e)
		{
			virtualLearningBtn.ShowAlwaysClicked();
			LoadHelpImage("AMOZESHGAHMAJAZIHLP.JPG");
			this.lastBtnClicked = virtualLearningBtn;
		}

		private void optionsBtn_Click(object sender, System.EventArgs e)
		{
			optionsBtn.ShowAlwaysClicked();
			// This upper-case name matches the "EMKANATHLP" test in LoadHelpImage, so the network
			// edition loads its NET variant.
			LoadHelpImage("EMKANATHLP.JPG");
			this.lastBtnClicked = optionsBtn;
		}

		private void evaluationBtn_Click(object sender, System.EventArgs e)
		{
			evaluationBtn.ShowAlwaysClicked();
			LoadHelpImage("EMTIAZDEHIHLP.JPG");
			this.lastBtnClicked = evaluationBtn;
		}

		private void progressRepBtn_Click(object sender, System.EventArgs e)
		{
			progressRepBtn.ShowAlwaysClicked();
			LoadHelpImage("NEMODARHLP.JPG");
			this.lastBtnClicked = progressRepBtn;
		}

		private void noteBtn_Click(object sender, System.EventArgs e)
		{
			noteBtn.ShowAlwaysClicked();
			LoadHelpImage("NOTEHLP.JPG");
			this.lastBtnClicked = noteBtn;
		}

		private void generalHlpBtn_Click(object sender, System.EventArgs e)
		{
			generalHlpBtn.ShowAlwaysClicked();
			LoadHelpImage("OMOMIHLP.JPG");
			this.lastBtnClicked = generalHlpBtn;
		}

		private void humanCompareBtn_Click(object sender, System.EventArgs e)
		{
			humanCompareBtn.ShowAlwaysClicked();
			LoadHelpImage("ROLEPLAYENSANIHLP.JPG");
			this.lastBtnClicked = humanCompareBtn;
		}

		private void smartEngineCompareBtn_Click(object sender, System.EventArgs e)
		{
			smartEngineCompareBtn.ShowAlwaysClicked();
			LoadHelpImage("ROLEPLAYHLP.JPG");
			this.lastBtnClicked = smartEngineCompareBtn;
		}

		private void startBtn_Click(object sender, System.EventArgs e)
		{
			startBtn.ShowAlwaysClicked();
			// Matches the "STARTHLP" test in LoadHelpImage for the network edition.
			LoadHelpImage("STARTHLP.JPG");
			this.lastBtnClicked = startBtn;
		}
		/// <summary>
		/// Releases the designer component container only on an explicit dispose, then lets the
		/// base form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Buttons are 118×30 in rows at tops 2, 39, 74 and 110, above a panel at
		/// (1,147) sized 861×408. culturalPointsBtn starts hidden. The form is borderless, 863×556,
		/// and centered on its parent.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Help));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.startBtn = new Fennoro.MyButton();
			this.smartEngineCompareBtn = new Fennoro.MyButton();
			this.humanCompareBtn = new Fennoro.MyButton();
			this.generalHlpBtn = new Fennoro.MyButton();
			this.noteBtn = new Fennoro.MyButton();
			this.progressRepBtn = new Fennoro.MyButton();
			this.evaluationBtn = new Fennoro.MyButton();
			this.optionsBtn = new Fennoro.MyButton();
			this.virtualLearningBtn = new Fennoro.MyButton();
			this.dictionaryBtn = new Fennoro.MyButton();
			this.culturalPointsBtn = new Fennoro.MyButton();
			this.readingBtn = new Fennoro.MyButton();
			this.wordPowerBtn = new Fennoro.MyButton();
			this.listeningBtn = new Fennoro.MyButton();
			this.pronunciationBtn = new Fennoro.MyButton();
			this.grammarBtn = new Fennoro.MyButton();
			this.conversationBtn = new Fennoro.MyButton();
			this.closeBtn = new Fennoro.MyButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartEngineCompareBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.humanCompareBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.generalHlpBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noteBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.evaluationBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.virtualLearningBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.culturalPointsBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.readingBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wordPowerBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listeningBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pronunciationBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grammarBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.conversationBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(1, 147);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(861, 408);
			this.panel1.TabIndex = 83;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(45, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(324, 141);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// startBtn
			// 
			this.startBtn.AlwaysClicked = false;
			this.startBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startBtn.BackgroundImage")));
			this.startBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.startBtn.ClickImageFileName = "HELP_STARTBTNClick.jpg";
			this.startBtn.Has3StateImages = true;
			this.startBtn.Index = ((byte)(0));
			this.startBtn.IsImageFromAVPath = false;
			this.startBtn.Location = new System.Drawing.Point(130, 2);
			this.startBtn.Margin = new System.Windows.Forms.Padding(0);
			this.startBtn.Name = "startBtn";
			this.startBtn.NormalImageFileName = "HELP_STARTBTNNorm.jpg";
			this.startBtn.OverImageFileName = "HELP_STARTBTNOver.jpg";
			this.startBtn.RightTooltipAlign = false;
			this.startBtn.Size = new System.Drawing.Size(118, 30);
			this.startBtn.TabIndex = 92;
			this.startBtn.TabStop = false;
			this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
			// 
			// smartEngineCompareBtn
			// 
			this.smartEngineCompareBtn.AlwaysClicked = false;
			this.smartEngineCompareBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smartEngineCompareBtn.BackgroundImage")));
			this.smartEngineCompareBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.smartEngineCompareBtn.ClickImageFileName = "HELP_RPHOSHMANDBTNClick.jpg";
			this.smartEngineCompareBtn.Has3StateImages = true;
			this.smartEngineCompareBtn.Index = ((byte)(0));
			this.smartEngineCompareBtn.IsImageFromAVPath = false;
			this.smartEngineCompareBtn.Location = new System.Drawing.Point(389, 39);
			this.smartEngineCompareBtn.Margin = new System.Windows.Forms.Padding(0);
			this.smartEngineCompareBtn.Name = "smartEngineCompareBtn";
			this.smartEngineCompareBtn.NormalImageFileName = "HELP_RPHOSHMANDBTNNorm.jpg";
			this.smartEngineCompareBtn.OverImageFileName = "HELP_RPHOSHMANDBTNOver.jpg";
			this.smartEngineCompareBtn.RightTooltipAlign = false;
			this.smartEngineCompareBtn.Size = new System.Drawing.Size(118, 30);
			this.smartEngineCompareBtn.TabIndex = 91;
			this.smartEngineCompareBtn.TabStop = false;
			this.smartEngineCompareBtn.Click += new System.EventHandler(this.smartEngineCompareBtn_Click);
			// 
			// humanCompareBtn
			// 
			this.humanCompareBtn.AlwaysClicked = false;
			this.humanCompareBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("humanCompareBtn.BackgroundImage")));
			this.humanCompareBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.humanCompareBtn.ClickImageFileName = "HELP_RPENSANIBTNClick.jpg";
			this.humanCompareBtn.Has3StateImages = true;
			this.humanCompareBtn.Index = ((byte)(0));
			this.humanCompareBtn.IsImageFromAVPath = false;
			this.humanCompareBtn.Location = new System.Drawing.Point(518, 39);
			this.humanCompareBtn.Margin = new System.Windows.Forms.Padding(0);
			this.humanCompareBtn.Name = "humanCompareBtn";
			this.humanCompareBtn.NormalImageFileName = "HELP_RPENSANIBTNNorm.jpg";
			this.humanCompareBtn.OverImageFileName = "HELP_RPENSANIBTNOver.jpg";
			this.humanCompareBtn.RightTooltipAlign = false;
			this.humanCompareBtn.Size = new System.Drawing.Size(118, 30);
			this.humanCompareBtn.TabIndex = 90;
			this.humanCompareBtn.TabStop = false;
			this.humanCompareBtn.Click += new System.EventHandler(this.humanCompareBtn_Click);
			// 
			// generalHlpBtn
			// 
			this.generalHlpBtn.AlwaysClicked = false;
			this.generalHlpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("generalHlpBtn.BackgroundImage")));
			this.generalHlpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.generalHlpBtn.ClickImageFileName = "HELP_OMOMIBTNClick.jpg";
			this.generalHlpBtn.Has3StateImages = true;
			this.generalHlpBtn.Index = ((byte)(0));
			this.generalHlpBtn.IsImageFromAVPath = false;
			this.generalHlpBtn.Location = new System.Drawing.Point(260, 2);
			this.generalHlpBtn.Margin = new System.Windows.Forms.Padding(0);
			this.generalHlpBtn.Name = "generalHlpBtn";
			this.generalHlpBtn.NormalImageFileName = "HELP_OMOMIBTNNorm.jpg";
			this.generalHlpBtn.OverImageFileName = "HELP_OMOMIBTNOver.jpg";
			this.generalHlpBtn.RightTooltipAlign = false;
			this.generalHlpBtn.Size = new System.Drawing.Size(118, 30);
			this.generalHlpBtn.TabIndex = 89;
			this.generalHlpBtn.TabStop = false;
			this.generalHlpBtn.Click += new System.EventHandler(this.generalHlpBtn_Click);
			// 
			// noteBtn
			// 
			this.noteBtn.AlwaysClicked = false;
			this.noteBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("noteBtn.BackgroundImage")));
			this.noteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.noteBtn.ClickImageFileName = "HELP_NOTEBTNClick.jpg";
			this.noteBtn.Has3StateImages = true;
			this.noteBtn.Index = ((byte)(0));
			this.noteBtn.IsImageFromAVPath = false;
			this.noteBtn.Location = new System.Drawing.Point(518, 2);
			this.noteBtn.Margin = new System.Windows.Forms.Padding(0);
			this.noteBtn.Name = "noteBtn";
			this.noteBtn.NormalImageFileName = "HELP_NOTEBTNNorm.jpg";
			this.noteBtn.OverImageFileName = "HELP_NOTEBTNOver.jpg";
			this.noteBtn.RightTooltipAlign = false;
			this.noteBtn.Size = new System.Drawing.Size(118, 30);
			this.noteBtn.TabIndex = 88;
			this.noteBtn.TabStop = false;
			this.noteBtn.Click += new System.EventHandler(this.noteBtn_Click);
			// 
			// progressRepBtn
			// 
			this.progressRepBtn.AlwaysClicked = false;
			this.progressRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressRepBtn.BackgroundImage")));
			this.progressRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.progressRepBtn.ClickImageFileName = "HELP_NEMODARBTNClick.jpg";
			this.progressRepBtn.Has3StateImages = true;
			this.progressRepBtn.Index = ((byte)(0));
			this.progressRepBtn.IsImageFromAVPath = false;
			this.progressRepBtn.Location = new System.Drawing.Point(646, 2);
			this.progressRepBtn.Margin = new System.Windows.Forms.Padding(0);
			this.progressRepBtn.Name = "progressRepBtn";
			this.progressRepBtn.NormalImageFileName = "HELP_NEMODARBTNNorm.jpg";
			this.progressRepBtn.OverImageFileName = "HELP_NEMODARBTNOver.jpg";
			this.progressRepBtn.RightTooltipAlign = false;
			this.progressRepBtn.Size = new System.Drawing.Size(118, 30);
			this.progressRepBtn.TabIndex = 87;
			this.progressRepBtn.TabStop = false;
			this.progressRepBtn.Click += new System.EventHandler(this.progressRepBtn_Click);
			// 
			// evaluationBtn
			// 
			this.evaluationBtn.AlwaysClicked = false;
			this.evaluationBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("evaluationBtn.BackgroundImage")));
			this.evaluationBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.evaluationBtn.ClickImageFileName = "HELP_EMTIAZDEHIBTNClick.jpg";
			this.evaluationBtn.Has3StateImages = true;
			this.evaluationBtn.Index = ((byte)(0));
			this.evaluationBtn.IsImageFromAVPath = false;
			this.evaluationBtn.Location = new System.Drawing.Point(130, 39);
			this.evaluationBtn.Margin = new System.Windows.Forms.Padding(0);
			this.evaluationBtn.Name = "evaluationBtn";
			this.evaluationBtn.NormalImageFileName = "HELP_EMTIAZDEHIBTNNorm.jpg";
			this.evaluationBtn.OverImageFileName = "HELP_EMTIAZDEHIBTNOver.jpg";
			this.evaluationBtn.RightTooltipAlign = false;
			this.evaluationBtn.Size = new System.Drawing.Size(118, 30);
			this.evaluationBtn.TabIndex = 86;
			this.evaluationBtn.TabStop = false;
			this.evaluationBtn.Click += new System.EventHandler(this.evaluationBtn_Click);
			// 
			// optionsBtn
			// 
			this.optionsBtn.AlwaysClicked = false;
			this.optionsBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optionsBtn.BackgroundImage")));
			this.optionsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.optionsBtn.ClickImageFileName = "HELP_EMKANATBTNClick.jpg";
			this.optionsBtn.Has3StateImages = true;
			this.optionsBtn.Index = ((byte)(0));
			this.optionsBtn.IsImageFromAVPath = false;
			this.optionsBtn.Location = new System.Drawing.Point(260, 39);
			this.optionsBtn.Margin = new System.Windows.Forms.Padding(0);
			this.optionsBtn.Name = "optionsBtn";
			this.optionsBtn.NormalImageFileName = "HELP_EMKANATBTNNorm.jpg";
			this.optionsBtn.OverImageFileName = "HELP_EMKANATBTNOver.jpg";
			this.optionsBtn.RightTooltipAlign = false;
			this.optionsBtn.Size = new System.Drawing.Size(118, 30);
			this.optionsBtn.TabIndex = 85;
			this.optionsBtn.TabStop = false;
			this.optionsBtn.Click += new System.EventHandler(this.optionsBtn_Click);
			// 
			// virtualLearningBtn
			// 
			this.virtualLearningBtn.AlwaysClicked = false;
			this.virtualLearningBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("virtualLearningBtn.BackgroundImage")));
			this.virtualLearningBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.virtualLearningBtn.ClickImageFileName = "HELP_AMOZESHGAHBTNClick.jpg";
			this.virtualLearningBtn.Has3StateImages = true;
			this.virtualLearningBtn.Index = ((byte)(0));
			this.virtualLearningBtn.IsImageFromAVPath = false;
			this.virtualLearningBtn.Location = new System.Drawing.Point(389, 2);
			this.virtualLearningBtn.Margin = new System.Windows.Forms.Padding(0);
			this.virtualLearningBtn.Name = "virtualLearningBtn";
			this.virtualLearningBtn.NormalImageFileName = "HELP_AMOZESHGAHBTNNorm.jpg";
			this.virtualLearningBtn.OverImageFileName = "HELP_AMOZESHGAHBTNOver.jpg";
			this.virtualLearningBtn.RightTooltipAlign = false;
			this.virtualLearningBtn.Size = new System.Drawing.Size(118, 30);
			this.virtualLearningBtn.TabIndex = 84;
			this.virtualLearningBtn.TabStop = false;
			this.virtualLearningBtn.Click += new System.EventHandler(this.virtualLearningBtn_Click);
			// 
			// dictionaryBtn
			// 
			this.dictionaryBtn.AlwaysClicked = false;
			this.dictionaryBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dictionaryBtn.BackgroundImage")));
			this.dictionaryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.dictionaryBtn.ClickImageFileName = "HELP_DICBTNClick.jpg";
			this.dictionaryBtn.Has3StateImages = true;
			this.dictionaryBtn.Index = ((byte)(0));
			this.dictionaryBtn.IsImageFromAVPath = false;
			this.dictionaryBtn.Location = new System.Drawing.Point(646, 39);
			this.dictionaryBtn.Margin = new System.Windows.Forms.Padding(0);
			this.dictionaryBtn.Name = "dictionaryBtn";
			this.dictionaryBtn.NormalImageFileName = "HELP_DICBTNNorm.jpg";
			this.dictionaryBtn.OverImageFileName = "HELP_DICBTNOver.jpg";
			this.dictionaryBtn.RightTooltipAlign = false;
			this.dictionaryBtn.Size = new System.Drawing.Size(118, 30);
			this.dictionaryBtn.TabIndex = 82;
			this.dictionaryBtn.TabStop = false;
			this.dictionaryBtn.Click += new System.EventHandler(this.dictionaryBtn_Click);
			// 
			// culturalPointsBtn
			// 
			this.culturalPointsBtn.AlwaysClicked = false;
			this.culturalPointsBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("culturalPointsBtn.BackgroundImage")));
			this.culturalPointsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.culturalPointsBtn.ClickImageFileName = "HELP_CULTURALPOINTSBTNClick.jpg";
			this.culturalPointsBtn.Has3StateImages = true;
			this.culturalPointsBtn.Index = ((byte)(0));
			this.culturalPointsBtn.IsImageFromAVPath = false;
			this.culturalPointsBtn.Location = new System.Drawing.Point(506, 110);
			this.culturalPointsBtn.Margin = new System.Windows.Forms.Padding(0);
			this.culturalPointsBtn.Name = "culturalPointsBtn";
			this.culturalPointsBtn.NormalImageFileName = "HELP_CULTURALPOINTSBTNNorm.jpg";
			this.culturalPointsBtn.OverImageFileName = "HELP_CULTURALPOINTSBTNOver.jpg";
			this.culturalPointsBtn.RightTooltipAlign = false;
			this.culturalPointsBtn.Size = new System.Drawing.Size(118, 30);
			this.culturalPointsBtn.TabIndex = 81;
			this.culturalPointsBtn.TabStop = false;
			this.culturalPointsBtn.Visible = false;
			this.culturalPointsBtn.Click += new System.EventHandler(this.culturalPointsBtn_Click);
			// 
			// readingBtn
			// 
			this.readingBtn.AlwaysClicked = false;
			this.readingBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("readingBtn.BackgroundImage")));
			this.readingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.readingBtn.ClickImageFileName = "HELP_READINGBTNClick.jpg";
			this.readingBtn.Has3StateImages = true;
			this.readingBtn.Index = ((byte)(0));
			this.readingBtn.IsImageFromAVPath = false;
			this.readingBtn.Location = new System.Drawing.Point(316, 110);
			this.readingBtn.Margin = new System.Windows.Forms.Padding(0);
			this.readingBtn.Name = "readingBtn";
			this.readingBtn.NormalImageFileName = "HELP_READINGBTNNorm.jpg";
			this.readingBtn.OverImageFileName = "HELP_READINGBTNOver.jpg";
			this.readingBtn.RightTooltipAlign = false;
			this.readingBtn.Size = new System.Drawing.Size(118, 30);
			this.readingBtn.TabIndex = 80;
			this.readingBtn.TabStop = false;
			this.readingBtn.Click += new System.EventHandler(this.readingBtn_Click);
			// 
			// wordPowerBtn
			// 
			this.wordPowerBtn.AlwaysClicked = false;
			this.wordPowerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wordPowerBtn.BackgroundImage")));
			this.wordPowerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.wordPowerBtn.ClickImageFileName = "HELP_WORDPOWERBTNClick.jpg";
			this.wordPowerBtn.Has3StateImages = true;
			this.wordPowerBtn.Index = ((byte)(0));
			this.wordPowerBtn.IsImageFromAVPath = false;
			this.wordPowerBtn.Location = new System.Drawing.Point(573, 74);
			this.wordPowerBtn.Margin = new System.Windows.Forms.Padding(0);
			this.wordPowerBtn.Name = "wordPowerBtn";
			this.wordPowerBtn.NormalImageFileName = "HELP_WORDPOWERBTNNorm.jpg";
			this.wordPowerBtn.OverImageFileName = "HELP_WORDPOWERBTNOver.jpg";
			this.wordPowerBtn.RightTooltipAlign = false;
			this.wordPowerBtn.Size = new System.Drawing.Size(118, 30);
			this.wordPowerBtn.TabIndex = 79;
			this.wordPowerBtn.TabStop = false;
			this.wordPowerBtn.Click += new System.EventHandler(this.wordPowerBtn_Click);
			// 
			// listeningBtn
			// 
			this.listeningBtn.AlwaysClicked = false;
			this.listeningBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listeningBtn.BackgroundImage")));
			this.listeningBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.listeningBtn.ClickImageFileName = "HELP_LISTENINGBTNClick.jpg";
			this.listeningBtn.Has3StateImages = true;
			this.listeningBtn.Index = ((byte)(0));
			this.listeningBtn.IsImageFromAVPath = false;
			this.listeningBtn.Location = new System.Drawing.Point(445, 74);
			this.listeningBtn.Margin = new System.Windows.Forms.Padding(0);
			this.listeningBtn.Name = "listeningBtn";
			this.listeningBtn.NormalImageFileName = "HELP_LISTENINGBTNNorm.jpg";
			this.listeningBtn.OverImageFileName = "HELP_LISTENINGBTNOver.jpg";
			this.listeningBtn.RightTooltipAlign = false;
			this.listeningBtn.Size = new System.Drawing.Size(118, 30);
			this.listeningBtn.TabIndex = 78;
			this.listeningBtn.TabStop = false;
			this.listeningBtn.Click += new System.EventHandler(this.listeningBtn_Click);
			// 
			// pronunciationBtn
			// 
			this.pronunciationBtn.AlwaysClicked = false;
			this.pronunciationBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pronunciationBtn.BackgroundImage")));
			this.pronunciationBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pronunciationBtn.ClickImageFileName = "HELP_PRONUNCIATIONBTNClick.jpg";
			this.pronunciationBtn.Has3StateImages = true;
			this.pronunciationBtn.Index = ((byte)(0));
			this.pronunciationBtn.IsImageFromAVPath = false;
			this.pronunciationBtn.Location = new System.Drawing.Point(445, 110);
			this.pronunciationBtn.Margin = new System.Windows.Forms.Padding(0);
			this.pronunciationBtn.Name = "pronunciationBtn";
			this.pronunciationBtn.NormalImageFileName = "HELP_PRONUNCIATIONBTNNorm.jpg";
			this.pronunciationBtn.OverImageFileName = "HELP_PRONUNCIATIONBTNOver.jpg";
			this.pronunciationBtn.RightTooltipAlign = false;
			this.pronunciationBtn.Size = new System.Drawing.Size(118, 30);
			this.pronunciationBtn.TabIndex = 77;
			this.pronunciationBtn.TabStop = false;
			this.pronunciationBtn.Click += new System.EventHandler(this.pronunciationBtn_Click);
			// 
			// grammarBtn
			// 
			this.grammarBtn.AlwaysClicked = false;
			this.grammarBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grammarBtn.BackgroundImage")));
			this.grammarBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.grammarBtn.ClickImageFileName = "HELP_GRAMMARBTNClick.jpg";
			this.grammarBtn.Has3StateImages = true;
			this.grammarBtn.Index = ((byte)(0));
			this.grammarBtn.IsImageFromAVPath = false;
			this.grammarBtn.Location = new System.Drawing.Point(316, 74);
			this.grammarBtn.Margin = new System.Windows.Forms.Padding(0);
			this.grammarBtn.Name = "grammarBtn";
			this.grammarBtn.NormalImageFileName = "HELP_GRAMMARBTNNorm.jpg";
			this.grammarBtn.OverImageFileName = "HELP_GRAMMARBTNOver.jpg";
			this.grammarBtn.RightTooltipAlign = false;
			this.grammarBtn.Size = new System.Drawing.Size(118, 30);
			this.grammarBtn.TabIndex = 75;
			this.grammarBtn.TabStop = false;
			this.grammarBtn.Click += new System.EventHandler(this.grammarBtn_Click);
			// 
			// conversationBtn
			// 
			this.conversationBtn.AlwaysClicked = false;
			this.conversationBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("conversationBtn.BackgroundImage")));
			this.conversationBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.conversationBtn.ClickImageFileName = "HELP_CONVERSATIONBTNClick.jpg";
			this.conversationBtn.Has3StateImages = true;
			this.conversationBtn.Index = ((byte)(0));
			this.conversationBtn.IsImageFromAVPath = false;
			this.conversationBtn.Location = new System.Drawing.Point(186, 74);
			this.conversationBtn.Margin = new System.Windows.Forms.Padding(0);
			this.conversationBtn.Name = "conversationBtn";
			this.conversationBtn.NormalImageFileName = "HELP_CONVERSATIONBTNNorm.jpg";
			this.conversationBtn.OverImageFileName = "HELP_CONVERSATIONBTNOver.jpg";
			this.conversationBtn.RightTooltipAlign = false;
			this.conversationBtn.Size = new System.Drawing.Size(118, 30);
			this.conversationBtn.TabIndex = 74;
			this.conversationBtn.TabStop = false;
			this.conversationBtn.Click += new System.EventHandler(this.coverationBtn_Click);
			// 
			// closeBtn
			// 
			this.closeBtn.AlwaysClicked = false;
			this.closeBtn.BackColor = System.Drawing.Color.Transparent;
			this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
			this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.closeBtn.ClickImageFileName = "EXITBTNSELECTLEVELCLICK.JPG";
			this.closeBtn.Has3StateImages = true;
			this.closeBtn.Index = ((byte)(0));
			this.closeBtn.IsImageFromAVPath = false;
			this.closeBtn.Location = new System.Drawing.Point(9, 14);
			this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.NormalImageFileName = "EXITBTNSELECTLEVELNORM.JPG";
			this.closeBtn.OverImageFileName = "EXITBTNSELECTLEVELOVER.JPG";
			this.closeBtn.RightTooltipAlign = false;
			this.closeBtn.Size = new System.Drawing.Size(39, 31);
			this.closeBtn.TabIndex = 73;
			this.closeBtn.TabStop = false;
			this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
			// 
			// Help
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(863, 556);
			this.ControlBox = false;
			this.Controls.Add(this.startBtn);
			this.Controls.Add(this.smartEngineCompareBtn);
			this.Controls.Add(this.humanCompareBtn);
			this.Controls.Add(this.generalHlpBtn);
			this.Controls.Add(this.noteBtn);
			this.Controls.Add(this.progressRepBtn);
			this.Controls.Add(this.evaluationBtn);
			this.Controls.Add(this.optionsBtn);
			this.Controls.Add(this.virtualLearningBtn);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.dictionaryBtn);
			this.Controls.Add(this.culturalPointsBtn);
			this.Controls.Add(this.readingBtn);
			this.Controls.Add(this.wordPowerBtn);
			this.Controls.Add(this.listeningBtn);
			this.Controls.Add(this.pronunciationBtn);
			this.Controls.Add(this.grammarBtn);
			this.Controls.Add(this.conversationBtn);
			this.Controls.Add(this.closeBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Help";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Help";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartEngineCompareBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.humanCompareBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.generalHlpBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noteBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.evaluationBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.virtualLearningBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.culturalPointsBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.readingBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wordPowerBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listeningBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pronunciationBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grammarBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.conversationBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
