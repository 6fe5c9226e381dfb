using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Right-to-left message box. ShowMsg shows message (the first argument) with the icon of its
    /// MsgType, the second argument (mostly empty, else details such as an exception) in a box
    /// under it, and the buttons asked for; it returns Yes for Yes or OK, No for anything else
    /// (No, Cancel, closing the box).
    /// </summary>
    public class FarsiMsg : Form
    {
        public enum MsgType { None, Information, Question, Error, INFORMATION = Information, error = Error }
        public enum MsgResults { Yes, No }

        private const int BoxWidth = 440;
        private const int Margin8 = 8;

        public FarsiMsg()
        {
            this.Name = "FarsiMsg";
            this.Text = "";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.RightToLeft = RightToLeft.Yes;
            this.Font = new Font("Tahoma", 10F);
        }

        public MsgResults ShowMsg(string message, string title)
        {
            return ShowMsg(message, title, MessageBoxButtons.OK, MsgType.None);
        }

        public MsgResults ShowMsg(string message, string title, MessageBoxButtons buttons)
        {
            return ShowMsg(message, title, buttons, MsgType.None);
        }

        public MsgResults ShowMsg(string message, string title, MessageBoxButtons buttons, MsgType type)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            return ShowBox(message, title, buttons, type);
        }

        public MsgResults ShowMsgCenterScreen(string message, string title, MessageBoxButtons buttons, MsgType type)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            return ShowBox(message, title, buttons, type);
        }

        //==============================================================================

        private MsgResults ShowBox(string message, string title, MessageBoxButtons buttons, MsgType type)
        {
            this.Controls.Clear();
            int right = BoxWidth - Margin8;
            int top = Margin8;

            Icon icon = null;
            switch (type)
            {
                case MsgType.Information:
                    icon = SystemIcons.Information;
                    break;
                case MsgType.Question:
                    icon = SystemIcons.Question;
                    break;
                case MsgType.Error:
                    icon = SystemIcons.Error;
                    break;
            }
            if (icon != null)
            {
                PictureBox iconBox = new PictureBox();
                iconBox.Image = icon.ToBitmap();
                iconBox.Size = new Size(32, 32);
                iconBox.Location = new Point(right - 32, top);
                this.Controls.Add(iconBox);
                right -= 32 + Margin8;
            }

            Label messageLabel = new Label();
            messageLabel.Text = message ?? "";
            messageLabel.TextAlign = ContentAlignment.TopRight;
            Size size = TextRenderer.MeasureText(messageLabel.Text, this.Font, new Size(right - Margin8, 0), TextFormatFlags.WordBreak);
            messageLabel.Size = new Size(right - Margin8, Math.Max(size.Height + 4, 32));
            messageLabel.Location = new Point(Margin8, top);
            this.Controls.Add(messageLabel);
            top = messageLabel.Bottom + Margin8;

            if (title != null && title.Trim() != "")
            {
                TextBox details = new TextBox();
                details.Multiline = true;
                details.ReadOnly = true;
                details.ScrollBars = ScrollBars.Vertical;
                details.RightToLeft = RightToLeft.No;
                details.TabStop = false;
                details.Text = title;
                size = TextRenderer.MeasureText(title, details.Font, new Size(BoxWidth - 2 * Margin8, 0), TextFormatFlags.WordBreak);
                details.Size = new Size(BoxWidth - 2 * Margin8, Math.Min(size.Height + 8, 160));
                details.Location = new Point(Margin8, top);
                this.Controls.Add(details);
                top = details.Bottom + Margin8;
            }

            Button firstBtn;
            Button secondBtn = null;
            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel:
                    firstBtn = NewButton("بله", DialogResult.Yes);
                    secondBtn = NewButton("خیر", DialogResult.No);
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                    firstBtn = NewButton("تایید", DialogResult.OK);
                    secondBtn = NewButton("انصراف", DialogResult.Cancel);
                    break;
                default:
                    firstBtn = NewButton("تایید", DialogResult.OK);
                    break;
            }
            // The first button sits at the right, as the text reads.
            firstBtn.Location = new Point(BoxWidth - Margin8 - firstBtn.Width, top);
            this.AcceptButton = firstBtn;
            this.ActiveControl = firstBtn;
            this.CancelButton = firstBtn;
            if (secondBtn != null)
            {
                secondBtn.Location = new Point(firstBtn.Left - Margin8 - secondBtn.Width, top);
                this.CancelButton = secondBtn;
            }
            this.ClientSize = new Size(BoxWidth, firstBtn.Bottom + Margin8);

            DialogResult result = this.ShowDialog();
            if (result == DialogResult.Yes || result == DialogResult.OK)
                return MsgResults.Yes;
            return MsgResults.No;
        }

        private Button NewButton(string text, DialogResult result)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.DialogResult = result;
            btn.Size = new Size(80, 30);
            this.Controls.Add(btn);
            return btn;
        }
    }
}
