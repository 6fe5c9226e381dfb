/*
 * Shows a full-screen splash that plays an embedded Flash movie in a WebBrowser. It closes on a
 * key press, a mouse press on the form or the timer's first tick. On load the resource is copied
 * in 1 KB chunks to a file whose path is built from the temp directory setting, then the browser
 * is pointed at that file's absolute path. The designer enables the 30000 ms timer, so the
 * countdown starts at construction rather than when the form appears.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SweetLibrary;
using SweetBaseForms;

namespace Fennoro
{
	/// <summary>
	/// Summary description for OpeningForm.
	/// </summary>
	public class OpeningForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpeningForm));
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.AllowWebBrowserDrop = false;
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser1.Location = new System.Drawing.Point(0, 0);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(292, 266);
			this.webBrowser1.TabIndex = 0;
			this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
			this.webBrowser1.WebBrowserShortcutsEnabled = false;
			this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 30000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// OpeningForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.Controls.Add(this.webBrowser1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OpeningForm";
			this.Text = "OpeningForm";
			this.Load += new System.EventHandler(this.OpeningForm_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OpeningForm_MouseDown);
			this.ResumeLayout(false);

		}
		#endregion

        public OpeningForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so these override the designer's 292x266 size,
			// stretching the borderless form over the primary screen from its origin.
			this.Left = 0;
			this.Top = 0;
			this.Height = Screen.PrimaryScreen.Bounds.Height;
			this.Width = Screen.PrimaryScreen.Bounds.Width;
			this.Text = "Sweet English Top Edition 5.12";
		}

        /// <summary>
        /// Any key reaching the browser ends the splash before the timer does.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            this.Close();
        }

        private void OpeningForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OpeningForm_Load(object sender, System.EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream resourceStream = assembly.GetManifestResourceStream("Fennoro.Resources.SweetOpening.swf");
            // Cuts the last character off TempFileDir and appends the name with no separator; an
            // empty TempFileDir makes Substring throw.
            string filePath = SweetLibrary.ApplicationSettings.TempFileDir.Substring(0, SweetLibrary.ApplicationSettings.TempFileDir.Length - 1) + "w874erh.swf";
            Stream fileStream = File.OpenWrite(filePath);
            byte[] buffer = new byte[1024];
            int readCount;
            // Read returns 0 only at end of stream; writing readCount bytes keeps a final partial
            // chunk, e.g. 300 of 1024, unpadded.
            while ((readCount = resourceStream.Read(buffer, 0, 1024)) > 0)
            {
                fileStream.Write(buffer, 0, readCount);
            }
            fileStream.Close();
            // Navigation comes only after the file is closed, so the browser always opens a fully
            // written file.
            // WORKINGDIR may be relative (e.g. Temp); an absolute Uri needs the full path.
            webBrowser1.Url = new Uri(Path.GetFullPath(filePath), UriKind.Absolute);
       }

	}
}
