namespace Fennoro {
    partial class CulturalPoints : LearningPart {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CulturalPoints));
            this.Img = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img)).BeginInit();
            this.SuspendLayout();
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // Img
            // 
            this.Img.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Img.Location = new System.Drawing.Point(209, 159);
            this.Img.Name = "Img";
            this.Img.Size = new System.Drawing.Size(620, 356);
            this.Img.TabIndex = 60;
            this.Img.TabStop = false;
            this.Img.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Img_MouseMove);
            this.Img.Click += new System.EventHandler(this.Img_Click);
            // 
            // CulturalPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.Img);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "CulturalPoints";
            this.Text = "CulturalPoints";
            this.Shown += new System.EventHandler(this.CulturalPoints_Shown);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.Img, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Img;
    }
}
