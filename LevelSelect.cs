using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Modal level chooser: a button per level sets SweetLibrary.BookNo to that level's number and
    /// closes; closing otherwise leaves BookNo = 255 (cancelled). The caller loops on ShowDialog
    /// until the chosen level's data is found, so the form is shown again after it closes.
    /// </summary>
    public class LevelSelect : Form
    {
        public const byte Cancelled = 255;
        private bool levelChosen;

        public LevelSelect()
        {
            this.Name = "LevelSelect";
            this.Text = "انتخاب سطح";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.Font = new Font("Tahoma", 10F);

            AddLevelButton("Fundamental", SweetLibrary.Level.Fundamental, 0);
            AddLevelButton("Level 1", SweetLibrary.Level.Zero, 1);
            AddLevelButton("Level 2", SweetLibrary.Level.One, 2);
            AddLevelButton("Level 3", SweetLibrary.Level.Two, 3);
            AddLevelButton("Summit 1", SweetLibrary.Level.Three, 4);
            AddLevelButton("Summit 2", SweetLibrary.Level.Four, 5);

            Button cancelBtn = new Button();
            cancelBtn.Text = "انصراف";
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Bounds = new Rectangle(20, 20 + 6 * 40, 200, 32);
            this.Controls.Add(cancelBtn);
            this.CancelButton = cancelBtn;
            this.ClientSize = new Size(240, cancelBtn.Bottom + 20);

            this.FormClosing += new FormClosingEventHandler(LevelSelect_FormClosing);
        }

        private void AddLevelButton(string text, SweetLibrary.Level level, int row)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Tag = level;
            btn.Bounds = new Rectangle(20, 20 + row * 40, 200, 32);
            btn.Click += new EventHandler(levelBtn_Click);
            this.Controls.Add(btn);
        }

        //==============================================================================

        private void levelBtn_Click(object sender, EventArgs e)
        {
            SweetLibrary.BookNo = (byte)(SweetLibrary.Level)((Button)sender).Tag;
            levelChosen = true;
            this.DialogResult = DialogResult.OK;
        }

        private void LevelSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!levelChosen)
                SweetLibrary.BookNo = Cancelled;
            // Ready for the next ShowDialog of the same form.
            levelChosen = false;
        }
    }
}
