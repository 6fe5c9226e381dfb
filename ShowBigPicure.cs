using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Shows a practice picture enlarged (up to 90% of the screen, keeping its proportions).
    /// A click or Esc closes it; the caller keeps the form and shows it again.
    /// </summary>
    public class ShowBigPicure : Form
    {
        private PictureBox picture = new PictureBox();

        public ShowBigPicure(string pictureFullPath)
        {
            this.Name = "ShowBigPicure";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(ShowBigPicure_KeyDown);

            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Click += new EventHandler(picture_Click);
            this.Controls.Add(picture);

            Size size = new Size(400, 300);
            // Image.FromFile does not follow MONO_IOMAP, so the separators are mended here.
            string path = (pictureFullPath ?? "").Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(path))
            {
                picture.Image = Image.FromFile(path);
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                double scale = Math.Min(screen.Width * 0.9 / picture.Image.Width, screen.Height * 0.9 / picture.Image.Height);
                size = new Size((int)(picture.Image.Width * scale), (int)(picture.Image.Height * scale));
            }
            this.ClientSize = size;
        }

        private void picture_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowBigPicure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
