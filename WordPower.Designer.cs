namespace Fennoro
{
    partial class WordPower
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordPower));
            this.langTxtPattern = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.groupBackImg0 = new System.Windows.Forms.PictureBox();
            this.groupBackImg1 = new System.Windows.Forms.PictureBox();
            this.groupBackImg2 = new System.Windows.Forms.PictureBox();
            this.groupBackImg4 = new System.Windows.Forms.PictureBox();
            this.groupBackImg3 = new System.Windows.Forms.PictureBox();
            this.groupImage0 = new System.Windows.Forms.PictureBox();
            this.groupImage1 = new System.Windows.Forms.PictureBox();
            this.groupImage2 = new System.Windows.Forms.PictureBox();
            this.groupImage3 = new System.Windows.Forms.PictureBox();
            this.groupImage4 = new System.Windows.Forms.PictureBox();
            this.groupName0 = new System.Windows.Forms.Label();
            this.groupName1 = new System.Windows.Forms.Label();
            this.groupName2 = new System.Windows.Forms.Label();
            this.groupName3 = new System.Windows.Forms.Label();
            this.groupName4 = new System.Windows.Forms.Label();
            this.titleBackImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBackImg)).BeginInit();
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
            // langTxtPattern
            // 
            this.langTxtPattern.BackColor = System.Drawing.Color.Silver;
            this.langTxtPattern.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.langTxtPattern.ForeColor = System.Drawing.Color.Blue;
            this.langTxtPattern.Location = new System.Drawing.Point(122, 118);
            this.langTxtPattern.Name = "langTxtPattern";
            this.langTxtPattern.Size = new System.Drawing.Size(100, 19);
            this.langTxtPattern.TabIndex = 72;
            this.langTxtPattern.Text = "langTxt";
            this.langTxtPattern.Visible = false;
            // 
            // description
            // 
            this.description.BackColor = System.Drawing.Color.Silver;
            this.description.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.description.ForeColor = System.Drawing.Color.Blue;
            this.description.Location = new System.Drawing.Point(449, 115);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(543, 62);
            this.description.TabIndex = 79;
            this.description.Text = "Description";
            // 
            // title
            // 
            this.title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.title.Location = new System.Drawing.Point(449, 179);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(543, 40);
            this.title.TabIndex = 81;
            this.title.Text = "Title";
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBackImg0
            // 
            this.groupBackImg0.BackColor = System.Drawing.Color.White;
            this.groupBackImg0.BackgroundImage = global::SharedResources.Properties.Resources.wp;
            this.groupBackImg0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBackImg0.Location = new System.Drawing.Point(449, 219);
            this.groupBackImg0.Name = "groupBackImg0";
            this.groupBackImg0.Size = new System.Drawing.Size(179, 162);
            this.groupBackImg0.TabIndex = 82;
            this.groupBackImg0.TabStop = false;
            this.groupBackImg0.Tag = "";
            this.groupBackImg0.Visible = false;
            // 
            // groupBackImg1
            // 
            this.groupBackImg1.BackgroundImage = global::SharedResources.Properties.Resources.wp;
            this.groupBackImg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBackImg1.Location = new System.Drawing.Point(631, 219);
            this.groupBackImg1.Name = "groupBackImg1";
            this.groupBackImg1.Size = new System.Drawing.Size(179, 162);
            this.groupBackImg1.TabIndex = 83;
            this.groupBackImg1.TabStop = false;
            this.groupBackImg1.Tag = "";
            this.groupBackImg1.Visible = false;
            // 
            // groupBackImg2
            // 
            this.groupBackImg2.BackgroundImage = global::SharedResources.Properties.Resources.wp;
            this.groupBackImg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBackImg2.Location = new System.Drawing.Point(813, 219);
            this.groupBackImg2.Name = "groupBackImg2";
            this.groupBackImg2.Size = new System.Drawing.Size(179, 162);
            this.groupBackImg2.TabIndex = 84;
            this.groupBackImg2.TabStop = false;
            this.groupBackImg2.Tag = "";
            this.groupBackImg2.Visible = false;
            // 
            // groupBackImg4
            // 
            this.groupBackImg4.BackgroundImage = global::SharedResources.Properties.Resources.wp;
            this.groupBackImg4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBackImg4.Location = new System.Drawing.Point(632, 388);
            this.groupBackImg4.Name = "groupBackImg4";
            this.groupBackImg4.Size = new System.Drawing.Size(179, 162);
            this.groupBackImg4.TabIndex = 86;
            this.groupBackImg4.TabStop = false;
            this.groupBackImg4.Tag = "";
            this.groupBackImg4.Visible = false;
            // 
            // groupBackImg3
            // 
            this.groupBackImg3.BackgroundImage = global::SharedResources.Properties.Resources.wp;
            this.groupBackImg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupBackImg3.Location = new System.Drawing.Point(449, 388);
            this.groupBackImg3.Name = "groupBackImg3";
            this.groupBackImg3.Size = new System.Drawing.Size(179, 162);
            this.groupBackImg3.TabIndex = 85;
            this.groupBackImg3.TabStop = false;
            this.groupBackImg3.Tag = "";
            this.groupBackImg3.Visible = false;
            // 
            // groupImage0
            // 
            this.groupImage0.BackColor = System.Drawing.Color.White;
            this.groupImage0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupImage0.Location = new System.Drawing.Point(452, 247);
            this.groupImage0.Name = "groupImage0";
            this.groupImage0.Size = new System.Drawing.Size(179, 134);
            this.groupImage0.TabIndex = 87;
            this.groupImage0.TabStop = false;
            this.groupImage0.Tag = "";
            this.groupImage0.Visible = false;
            // 
            // groupImage1
            // 
            this.groupImage1.BackColor = System.Drawing.Color.White;
            this.groupImage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupImage1.Location = new System.Drawing.Point(633, 247);
            this.groupImage1.Name = "groupImage1";
            this.groupImage1.Size = new System.Drawing.Size(179, 134);
            this.groupImage1.TabIndex = 88;
            this.groupImage1.TabStop = false;
            this.groupImage1.Tag = "";
            this.groupImage1.Visible = false;
            // 
            // groupImage2
            // 
            this.groupImage2.BackColor = System.Drawing.Color.White;
            this.groupImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupImage2.Location = new System.Drawing.Point(816, 247);
            this.groupImage2.Name = "groupImage2";
            this.groupImage2.Size = new System.Drawing.Size(179, 134);
            this.groupImage2.TabIndex = 89;
            this.groupImage2.TabStop = false;
            this.groupImage2.Tag = "";
            this.groupImage2.Visible = false;
            // 
            // groupImage3
            // 
            this.groupImage3.BackColor = System.Drawing.Color.White;
            this.groupImage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupImage3.Location = new System.Drawing.Point(452, 416);
            this.groupImage3.Name = "groupImage3";
            this.groupImage3.Size = new System.Drawing.Size(179, 134);
            this.groupImage3.TabIndex = 90;
            this.groupImage3.TabStop = false;
            this.groupImage3.Tag = "";
            this.groupImage3.Visible = false;
            // 
            // groupImage4
            // 
            this.groupImage4.BackColor = System.Drawing.Color.White;
            this.groupImage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupImage4.Location = new System.Drawing.Point(635, 415);
            this.groupImage4.Name = "groupImage4";
            this.groupImage4.Size = new System.Drawing.Size(179, 134);
            this.groupImage4.TabIndex = 91;
            this.groupImage4.TabStop = false;
            this.groupImage4.Tag = "";
            this.groupImage4.Visible = false;
            // 
            // groupName0
            // 
            this.groupName0.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupName0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupName0.Location = new System.Drawing.Point(451, 220);
            this.groupName0.Name = "groupName0";
            this.groupName0.Size = new System.Drawing.Size(174, 24);
            this.groupName0.TabIndex = 92;
            this.groupName0.Text = "Group Name";
            this.groupName0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupName0.Visible = false;
            // 
            // groupName1
            // 
            this.groupName1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupName1.Location = new System.Drawing.Point(633, 220);
            this.groupName1.Name = "groupName1";
            this.groupName1.Size = new System.Drawing.Size(174, 24);
            this.groupName1.TabIndex = 93;
            this.groupName1.Text = "Group Name";
            this.groupName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupName1.Visible = false;
            // 
            // groupName2
            // 
            this.groupName2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupName2.Location = new System.Drawing.Point(816, 220);
            this.groupName2.Name = "groupName2";
            this.groupName2.Size = new System.Drawing.Size(174, 24);
            this.groupName2.TabIndex = 94;
            this.groupName2.Text = "Group Name";
            this.groupName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupName2.Visible = false;
            // 
            // groupName3
            // 
            this.groupName3.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupName3.Location = new System.Drawing.Point(451, 389);
            this.groupName3.Name = "groupName3";
            this.groupName3.Size = new System.Drawing.Size(174, 24);
            this.groupName3.TabIndex = 95;
            this.groupName3.Text = "Group Name";
            this.groupName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupName3.Visible = false;
            // 
            // groupName4
            // 
            this.groupName4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupName4.Location = new System.Drawing.Point(634, 389);
            this.groupName4.Name = "groupName4";
            this.groupName4.Size = new System.Drawing.Size(174, 24);
            this.groupName4.TabIndex = 96;
            this.groupName4.Text = "Group Name";
            this.groupName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupName4.Visible = false;
            // 
            // titleBackImg
            // 
            this.titleBackImg.BackColor = System.Drawing.Color.White;
            this.titleBackImg.BackgroundImage = global::SharedResources.Properties.Resources.wordpowertitle;
            this.titleBackImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleBackImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleBackImg.Location = new System.Drawing.Point(449, 178);
            this.titleBackImg.Name = "titleBackImg";
            this.titleBackImg.Size = new System.Drawing.Size(543, 40);
            this.titleBackImg.TabIndex = 97;
            this.titleBackImg.TabStop = false;
            this.titleBackImg.Tag = "";
            // 
            // WordPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.title);
            this.Controls.Add(this.titleBackImg);
            this.Controls.Add(this.groupName4);
            this.Controls.Add(this.groupName3);
            this.Controls.Add(this.groupName2);
            this.Controls.Add(this.groupName1);
            this.Controls.Add(this.groupName0);
            this.Controls.Add(this.groupImage4);
            this.Controls.Add(this.groupImage3);
            this.Controls.Add(this.groupImage2);
            this.Controls.Add(this.groupImage1);
            this.Controls.Add(this.groupImage0);
            this.Controls.Add(this.groupBackImg4);
            this.Controls.Add(this.groupBackImg3);
            this.Controls.Add(this.groupBackImg2);
            this.Controls.Add(this.groupBackImg1);
            this.Controls.Add(this.groupBackImg0);
            this.Controls.Add(this.description);
            this.Controls.Add(this.langTxtPattern);
            this.Name = "WordPower";
            this.Text = "WordPower";
            this.Shown += new System.EventHandler(this.WordPower_Shown);
            this.Activated += new System.EventHandler(this.WordPower_Activated);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.langTxtPattern, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.groupBackImg0, 0);
            this.Controls.SetChildIndex(this.groupBackImg1, 0);
            this.Controls.SetChildIndex(this.groupBackImg2, 0);
            this.Controls.SetChildIndex(this.groupBackImg3, 0);
            this.Controls.SetChildIndex(this.groupBackImg4, 0);
            this.Controls.SetChildIndex(this.groupImage0, 0);
            this.Controls.SetChildIndex(this.groupImage1, 0);
            this.Controls.SetChildIndex(this.groupImage2, 0);
            this.Controls.SetChildIndex(this.groupImage3, 0);
            this.Controls.SetChildIndex(this.groupImage4, 0);
            this.Controls.SetChildIndex(this.groupName0, 0);
            this.Controls.SetChildIndex(this.groupName1, 0);
            this.Controls.SetChildIndex(this.groupName2, 0);
            this.Controls.SetChildIndex(this.groupName3, 0);
            this.Controls.SetChildIndex(this.groupName4, 0);
            this.Controls.SetChildIndex(this.titleBackImg, 0);
            this.Controls.SetChildIndex(this.title, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackImg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBackImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label langTxtPattern;
        private System.Windows.Forms.Label description;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.PictureBox groupBackImg0;
        private System.Windows.Forms.PictureBox groupBackImg1;
        private System.Windows.Forms.PictureBox groupBackImg2;
        private System.Windows.Forms.PictureBox groupBackImg3;
        private System.Windows.Forms.PictureBox groupBackImg4;
        private System.Windows.Forms.PictureBox groupImage0;
        private System.Windows.Forms.PictureBox groupImage1;
        private System.Windows.Forms.PictureBox groupImage2;
        private System.Windows.Forms.PictureBox groupImage3;
        private System.Windows.Forms.PictureBox groupImage4;
        private System.Windows.Forms.Label groupName1;
        private System.Windows.Forms.Label groupName2;
        private System.Windows.Forms.Label groupName3;
        private System.Windows.Forms.Label groupName4;
        public System.Windows.Forms.Label groupName0;
        private System.Windows.Forms.PictureBox titleBackImg;
    }
}
