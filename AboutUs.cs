/*
 * Shows a borderless about screen with four picture buttons and a close button that dismisses the
 * form. Each of the four buttons opens a DescriptionMovie dialog for one named clip. The
 * constructor turns on double-buffered painting, builds the controls, adds two buttons' tooltip
 * labels to the form and replaces the designer's version placeholder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SweetLibrary;
using SweetOtherNetWork;

namespace Fennoro
{
	/// <summary>
	/// Summary description for AboutUs.
	/// </summary>
	public class AboutUs : System.Windows.Forms.Form
	{
		protected MyButton closeBtn;
		protected MyButton AboutCompanyBtn;
		protected MyButton aboutMasterBtn;
		protected MyButton aboutLearningBtn;
		protected MyButton abouUsingBtn;
        private Label versionNo;
		private System.ComponentModel.IContainer components;

		public AboutUs()
		{
			// Double buffering with all painting done in WM_PAINT keeps the stretched background
			// and transparent buttons from flickering on repaint.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();
			// Must follow InitializeComponent, which creates the buttons; only these two buttons'
			// tooltip labels are placed on the form here.
			this.Controls.Add((TooltpLabel)this.AboutCompanyBtn.Tooltp);
			this.Controls.Add((TooltpLabel)this.aboutMasterBtn.Tooltp);
			
			                      
			// Overwrites the designer text "Version No" at run time.
			this.versionNo.Text = "5.12";
		}

		

		private void closeBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void abouUsingBtn_Click(object sender, System.EventArgs e)
		{
			// Each clip handler passes the same four flags and differs only in the file name.
			DescriptionMovie dm = new DescriptionMovie("stefadeh az narmafzar.mp4", false, false, false, true);
			// ShowDialog blocks here until the clip window closes, so this screen takes no clicks
			// while a clip is open.
			dm.ShowDialog();

		}

		private void AboutCompanyBtn_Click(object sender, System.EventArgs e)
		{
			DescriptionMovie dm = new DescriptionMovie("moarefi moaseseh.mp4", false, false, false, true);
			dm.ShowDialog();
		}

		private void aboutMasterBtn_Click(object sender, System.EventArgs e)
		{
			DescriptionMovie dm = new DescriptionMovie("salam va moarefi ostad.mp4", false, false, false, true);
			dm.ShowDialog();
		}

		private void aboutLearningBtn_Click(object sender, System.EventArgs e)
		{
			DescriptionMovie dm = new DescriptionMovie("moareffi narmafzar.mp4", false, false, false, true);
			dm.ShowDialog();
		}

		/// <summary>
		/// Starts true; the Activated handler clears it on the first activation only.
		/// </summary>
		bool firstActivated = true;
		private void AboutUs_Activated(object sender, System.EventArgs e)
		{
			if (firstActivated)
			{
				firstActivated = false;
			}
		}



		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutUs));
            this.aboutMasterBtn = new Fennoro.MyButton();
            this.AboutCompanyBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            this.aboutLearningBtn = new Fennoro.MyButton();
            this.abouUsingBtn = new Fennoro.MyButton();
            this.versionNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aboutMasterBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AboutCompanyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutLearningBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abouUsingBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // aboutMasterBtn
            // 
            this.aboutMasterBtn.AlwaysClicked = false;
            this.aboutMasterBtn.BackColor = System.Drawing.Color.Transparent;
            this.aboutMasterBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aboutMasterBtn.BackgroundImage")));
            this.aboutMasterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutMasterBtn.ClickImageFileName = "ABOUT-2-click.jpg";
            this.aboutMasterBtn.Has3StateImages = true;
            this.aboutMasterBtn.Index = ((byte)(0));
            this.aboutMasterBtn.IsImageFromAVPath = false;
            this.aboutMasterBtn.Location = new System.Drawing.Point(651, 606);
            this.aboutMasterBtn.Name = "aboutMasterBtn";
            this.aboutMasterBtn.NormalImageFileName = "ABOUT-2-norm.jpg";
            this.aboutMasterBtn.OverImageFileName = "ABOUT-2-over.jpg";
            this.aboutMasterBtn.RightTooltipAlign = false;
            this.aboutMasterBtn.Size = new System.Drawing.Size(75, 82);
            this.aboutMasterBtn.TabIndex = 80;
            this.aboutMasterBtn.TabStop = false;
            this.aboutMasterBtn.Click += new System.EventHandler(this.aboutMasterBtn_Click);
            // 
            // AboutCompanyBtn
            // 
            this.AboutCompanyBtn.AlwaysClicked = false;
            this.AboutCompanyBtn.BackColor = System.Drawing.Color.Transparent;
            this.AboutCompanyBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AboutCompanyBtn.BackgroundImage")));
            this.AboutCompanyBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AboutCompanyBtn.ClickImageFileName = "ABOUT-1-click.jpg";
            this.AboutCompanyBtn.Has3StateImages = true;
            this.AboutCompanyBtn.Index = ((byte)(0));
            this.AboutCompanyBtn.IsImageFromAVPath = false;
            this.AboutCompanyBtn.Location = new System.Drawing.Point(749, 606);
            this.AboutCompanyBtn.Name = "AboutCompanyBtn";
            this.AboutCompanyBtn.NormalImageFileName = "ABOUT-1-norm.jpg";
            this.AboutCompanyBtn.OverImageFileName = "ABOUT-1-over.jpg";
            this.AboutCompanyBtn.RightTooltipAlign = false;
            this.AboutCompanyBtn.Size = new System.Drawing.Size(75, 82);
            this.AboutCompanyBtn.TabIndex = 79;
            this.AboutCompanyBtn.TabStop = false;
            this.AboutCompanyBtn.Click += new System.EventHandler(this.AboutCompanyBtn_Click);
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
            this.closeBtn.Location = new System.Drawing.Point(9, 9);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "EXITBTNSELECTLEVELNORM.JPG";
            this.closeBtn.OverImageFileName = "EXITBTNSELECTLEVELOVER.JPG";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(36, 25);
            this.closeBtn.TabIndex = 74;
            this.closeBtn.TabStop = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // aboutLearningBtn
            // 
            this.aboutLearningBtn.AlwaysClicked = false;
            this.aboutLearningBtn.BackColor = System.Drawing.Color.Transparent;
            this.aboutLearningBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aboutLearningBtn.BackgroundImage")));
            this.aboutLearningBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutLearningBtn.ClickImageFileName = "ABOUT-3-click.jpg";
            this.aboutLearningBtn.Has3StateImages = true;
            this.aboutLearningBtn.Index = ((byte)(0));
            this.aboutLearningBtn.IsImageFromAVPath = false;
            this.aboutLearningBtn.Location = new System.Drawing.Point(553, 606);
            this.aboutLearningBtn.Name = "aboutLearningBtn";
            this.aboutLearningBtn.NormalImageFileName = "ABOUT-3-norm.jpg";
            this.aboutLearningBtn.OverImageFileName = "ABOUT-3-over.jpg";
            this.aboutLearningBtn.RightTooltipAlign = false;
            this.aboutLearningBtn.Size = new System.Drawing.Size(75, 82);
            this.aboutLearningBtn.TabIndex = 81;
            this.aboutLearningBtn.TabStop = false;
            this.aboutLearningBtn.Click += new System.EventHandler(this.aboutLearningBtn_Click);
            // 
            // abouUsingBtn
            // 
            this.abouUsingBtn.AlwaysClicked = false;
            this.abouUsingBtn.BackColor = System.Drawing.Color.Transparent;
            this.abouUsingBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("abouUsingBtn.BackgroundImage")));
            this.abouUsingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.abouUsingBtn.ClickImageFileName = "ABOUT-4-click.jpg";
            this.abouUsingBtn.Has3StateImages = true;
            this.abouUsingBtn.Index = ((byte)(0));
            this.abouUsingBtn.IsImageFromAVPath = false;
            this.abouUsingBtn.Location = new System.Drawing.Point(454, 606);
            this.abouUsingBtn.Name = "abouUsingBtn";
            this.abouUsingBtn.NormalImageFileName = "ABOUT-4-norm.jpg";
            this.abouUsingBtn.OverImageFileName = "ABOUT-4-over.jpg";
            this.abouUsingBtn.RightTooltipAlign = false;
            this.abouUsingBtn.Size = new System.Drawing.Size(75, 82);
            this.abouUsingBtn.TabIndex = 82;
            this.abouUsingBtn.TabStop = false;
            this.abouUsingBtn.Click += new System.EventHandler(this.abouUsingBtn_Click);
            // 
            // versionNo
            // 
            this.versionNo.AutoSize = true;
            this.versionNo.BackColor = System.Drawing.Color.Transparent;
            this.versionNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.versionNo.ForeColor = System.Drawing.Color.Silver;
            this.versionNo.Location = new System.Drawing.Point(185, 631);
            this.versionNo.Name = "versionNo";
            this.versionNo.Size = new System.Drawing.Size(105, 24);
            this.versionNo.TabIndex = 83;
            this.versionNo.Text = "Version No";
            // 
            // AboutUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(860, 700);
            this.ControlBox = false;
            this.Controls.Add(this.versionNo);
            this.Controls.Add(this.abouUsingBtn);
            this.Controls.Add(this.aboutLearningBtn);
            this.Controls.Add(this.aboutMasterBtn);
            this.Controls.Add(this.AboutCompanyBtn);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutUs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.Activated += new System.EventHandler(this.AboutUs_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.aboutMasterBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AboutCompanyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutLearningBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abouUsingBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
