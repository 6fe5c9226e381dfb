using Fennoro;
namespace Fennoro
{
    partial class ConfigurationNetwork
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationNetwork));
            this.newUserBtn = new Fennoro.MyButton();
            this.userListBtn = new Fennoro.MyButton();
            this.onlineUsersListBtn = new Fennoro.MyButton();
            this.TopUsersRepBtn = new Fennoro.MyButton();
            this.userCompareBtn = new Fennoro.MyButton();
            this.userProgressRepBtn = new Fennoro.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onlineUsersListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopUsersRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCompareBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProgressRepBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // backupBtn
            // 
            this.backupBtn.Visible = false;
            // 
            // restoreBtn
            // 
            this.restoreBtn.Visible = false;
            // 
            // newUserBtn
            // 
            this.newUserBtn.AlwaysClicked = false;
            this.newUserBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newUserBtn.BackgroundImage")));
            this.newUserBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newUserBtn.ClickImageFileName = "AddUserclick.jpg";
            this.newUserBtn.Has3StateImages = true;
            this.newUserBtn.Index = ((byte)(0));
            this.newUserBtn.IsImageFromAVPath = false;
            this.newUserBtn.Location = new System.Drawing.Point(319, 108);
            this.newUserBtn.Name = "newUserBtn";
            this.newUserBtn.NormalImageFileName = "AddUsernorm.jpg";
            this.newUserBtn.OverImageFileName = "AddUserover.jpg";
            this.newUserBtn.RightTooltipAlign = false;
            this.newUserBtn.Size = new System.Drawing.Size(120, 32);
            this.newUserBtn.TabIndex = 83;
            this.newUserBtn.TabStop = false;
            this.newUserBtn.Click += new System.EventHandler(this.newUserBtn_Click);
            // 
            // userListBtn
            // 
            this.userListBtn.AlwaysClicked = false;
            this.userListBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userListBtn.BackgroundImage")));
            this.userListBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userListBtn.ClickImageFileName = "UserListclick.jpg";
            this.userListBtn.Has3StateImages = true;
            this.userListBtn.Index = ((byte)(0));
            this.userListBtn.IsImageFromAVPath = false;
            this.userListBtn.Location = new System.Drawing.Point(319, 187);
            this.userListBtn.Name = "userListBtn";
            this.userListBtn.NormalImageFileName = "UserListnorm.jpg";
            this.userListBtn.OverImageFileName = "UserListover.jpg";
            this.userListBtn.RightTooltipAlign = false;
            this.userListBtn.Size = new System.Drawing.Size(120, 32);
            this.userListBtn.TabIndex = 84;
            this.userListBtn.TabStop = false;
            this.userListBtn.Click += new System.EventHandler(this.userListBtn_Click);
            // 
            // onlineUsersListBtn
            // 
            this.onlineUsersListBtn.AlwaysClicked = false;
            this.onlineUsersListBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("onlineUsersListBtn.BackgroundImage")));
            this.onlineUsersListBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.onlineUsersListBtn.ClickImageFileName = "OnlinUsersclick.jpg";
            this.onlineUsersListBtn.Has3StateImages = true;
            this.onlineUsersListBtn.Index = ((byte)(0));
            this.onlineUsersListBtn.IsImageFromAVPath = false;
            this.onlineUsersListBtn.Location = new System.Drawing.Point(319, 258);
            this.onlineUsersListBtn.Name = "onlineUsersListBtn";
            this.onlineUsersListBtn.NormalImageFileName = "OnlinUsersnorm.jpg";
            this.onlineUsersListBtn.OverImageFileName = "OnlinUsersover.jpg";
            this.onlineUsersListBtn.RightTooltipAlign = false;
            this.onlineUsersListBtn.Size = new System.Drawing.Size(120, 32);
            this.onlineUsersListBtn.TabIndex = 85;
            this.onlineUsersListBtn.TabStop = false;
            this.onlineUsersListBtn.Click += new System.EventHandler(this.onlineUsersListBtn_Click);
            // 
            // TopUsersRepBtn
            // 
            this.TopUsersRepBtn.AlwaysClicked = false;
            this.TopUsersRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopUsersRepBtn.BackgroundImage")));
            this.TopUsersRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopUsersRepBtn.ClickImageFileName = "TopUsersReportclick.jpg";
            this.TopUsersRepBtn.Has3StateImages = true;
            this.TopUsersRepBtn.Index = ((byte)(0));
            this.TopUsersRepBtn.IsImageFromAVPath = false;
            this.TopUsersRepBtn.Location = new System.Drawing.Point(51, 187);
            this.TopUsersRepBtn.Name = "TopUsersRepBtn";
            this.TopUsersRepBtn.NormalImageFileName = "TopUsersReportnorm.jpg";
            this.TopUsersRepBtn.OverImageFileName = "TopUsersReportover.jpg";
            this.TopUsersRepBtn.RightTooltipAlign = false;
            this.TopUsersRepBtn.Size = new System.Drawing.Size(120, 32);
            this.TopUsersRepBtn.TabIndex = 86;
            this.TopUsersRepBtn.TabStop = false;
            this.TopUsersRepBtn.Click += new System.EventHandler(this.TopUsersRepBtn_Click);
            // 
            // userCompareBtn
            // 
            this.userCompareBtn.AlwaysClicked = false;
            this.userCompareBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userCompareBtn.BackgroundImage")));
            this.userCompareBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userCompareBtn.ClickImageFileName = "UserCompareclick.jpg";
            this.userCompareBtn.Has3StateImages = true;
            this.userCompareBtn.Index = ((byte)(0));
            this.userCompareBtn.IsImageFromAVPath = false;
            this.userCompareBtn.Location = new System.Drawing.Point(51, 108);
            this.userCompareBtn.Name = "userCompareBtn";
            this.userCompareBtn.NormalImageFileName = "UserComparenorm.jpg";
            this.userCompareBtn.OverImageFileName = "UserCompareover.jpg";
            this.userCompareBtn.RightTooltipAlign = false;
            this.userCompareBtn.Size = new System.Drawing.Size(120, 32);
            this.userCompareBtn.TabIndex = 87;
            this.userCompareBtn.TabStop = false;
            this.userCompareBtn.Click += new System.EventHandler(this.userCompareBtn_Click);
            // 
            // userProgressRepBtn
            // 
            this.userProgressRepBtn.AlwaysClicked = false;
            this.userProgressRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userProgressRepBtn.BackgroundImage")));
            this.userProgressRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userProgressRepBtn.ClickImageFileName = "USERPROGRESSREPORTclick.jpg";
            this.userProgressRepBtn.Has3StateImages = true;
            this.userProgressRepBtn.Index = ((byte)(0));
            this.userProgressRepBtn.IsImageFromAVPath = false;
            this.userProgressRepBtn.Location = new System.Drawing.Point(51, 258);
            this.userProgressRepBtn.Name = "userProgressRepBtn";
            this.userProgressRepBtn.NormalImageFileName = "USERPROGRESSREPORTnorm.jpg";
            this.userProgressRepBtn.OverImageFileName = "USERPROGRESSREPORTover.jpg";
            this.userProgressRepBtn.RightTooltipAlign = false;
            this.userProgressRepBtn.Size = new System.Drawing.Size(120, 32);
            this.userProgressRepBtn.TabIndex = 88;
            this.userProgressRepBtn.TabStop = false;
            this.userProgressRepBtn.Click += new System.EventHandler(this.userProgressRepBtn_Click);
            // 
            // ConfigurationNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(476, 407);
            this.Controls.Add(this.userProgressRepBtn);
            this.Controls.Add(this.userCompareBtn);
            this.Controls.Add(this.TopUsersRepBtn);
            this.Controls.Add(this.onlineUsersListBtn);
            this.Controls.Add(this.userListBtn);
            this.Controls.Add(this.newUserBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigurationNetwork";
            this.Text = "ConfigurationNetwork";
            this.Controls.SetChildIndex(this.backupBtn, 0);
            this.Controls.SetChildIndex(this.restoreBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.newUserBtn, 0);
            this.Controls.SetChildIndex(this.userListBtn, 0);
            this.Controls.SetChildIndex(this.onlineUsersListBtn, 0);
            this.Controls.SetChildIndex(this.TopUsersRepBtn, 0);
            this.Controls.SetChildIndex(this.userCompareBtn, 0);
            this.Controls.SetChildIndex(this.userProgressRepBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onlineUsersListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopUsersRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCompareBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProgressRepBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected MyButton newUserBtn;
        protected MyButton userListBtn;
        protected MyButton onlineUsersListBtn;
        protected MyButton TopUsersRepBtn;
        protected MyButton userCompareBtn;
        protected MyButton userProgressRepBtn;
    }
}
