using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Modal movie player. The movie plays when the form is shown and the form closes when it
    /// ends, or earlier on Esc or the close box. A movie of the program itself (the last flag:
    /// the about and introduction movies) is in SweetResources; any other (lesson movies, with
    /// the third flag, and a conversation's extra movie) is in the level data folder.
    /// The first two flags have no use here.
    /// </summary>
    public class DescriptionMovie : Form
    {
        private AxWMPLib.AxWindowsMediaPlayer moviePlayer;
        private string movieFullPath;
        private bool movieStarted;

        public DescriptionMovie(string movieFileName, bool a, bool b, bool isLessonMovie, bool isProgramMovie)
        {
            if (isProgramMovie)
                movieFullPath = AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\" + movieFileName;
            else
                movieFullPath = SweetLibrary.avDataPath + movieFileName;

            this.Name = "DescriptionMovie";
            this.Text = "";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(640, 480);
            this.KeyPreview = true;

            moviePlayer = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)moviePlayer).BeginInit();
            moviePlayer.Name = "moviePlayer";
            moviePlayer.Dock = DockStyle.Fill;
            moviePlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(moviePlayer_PlayStateChange);
            this.Controls.Add(moviePlayer);
            ((System.ComponentModel.ISupportInitialize)moviePlayer).EndInit();

            this.Shown += new EventHandler(DescriptionMovie_Shown);
            this.KeyDown += new KeyEventHandler(DescriptionMovie_KeyDown);
            this.FormClosing += new FormClosingEventHandler(DescriptionMovie_FormClosing);
        }

        //==============================================================================

        private void DescriptionMovie_Shown(object sender, EventArgs e)
        {
            movieStarted = true;
            moviePlayer.URL = movieFullPath;
        }

        private void moviePlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (movieStarted && (e.newState == (int)WMPLib.WMPPlayState.wmppsMediaEnded || e.newState == (int)WMPLib.WMPPlayState.wmppsStopped))
            {
                movieStarted = false;
                this.Close();
            }
        }

        private void DescriptionMovie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void DescriptionMovie_FormClosing(object sender, FormClosingEventArgs e)
        {
            movieStarted = false;
            moviePlayer.Ctlcontrols.stop();
        }
    }
}
