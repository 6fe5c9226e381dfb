/*
 * Shows a picture with rectangular hot spots, each of which plays its own MP3 when clicked.
 * LoadData reads the image path and up to nine MP3 names from one section of languageFile, then
 * the hot-spot rectangles from another, and registers each rectangle with resizeForm. MouseMove
 * tests the pointer against the rectangles, stores the matched index and switches to a hand
 * cursor. A click plays the stored file only while that hand cursor shows. BeforeScaleScreen
 * rescales the rectangles or restores their registered values, so it relies on LoadData having run
 * first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AxWMPLib;

namespace Fennoro {
    public partial class CulturalPoints : LearningPart {
        public CulturalPoints() {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
        }

        /// <summary>
        /// Holds the MP3 paths relative to avDataPath; slot i belongs to ColorBand[i]. It can use
        /// the constant declared below because a const is usable anywhere in the class.
        /// </summary>
        string[] mpFileName = new string[maxMP3Files];
        /// <summary>
        /// Caps both the MP3 names and the band rows kept by the loaders.
        /// </summary>
        const byte maxMP3Files = 9;
        /// <summary>
        /// Holds the number of MP3 names read, and MouseMove only tests bands below this count.
        /// </summary>
        byte maxIndex;
        SweetLibrary.ColorBandType[] ColorBand = new SweetLibrary.ColorBandType[maxMP3Files];
        /// <summary>
        /// Holds the band under the pointer; MouseMove writes it and Img_Click reads it.
        /// </summary>
        byte crnBandNdx;

        protected override void LoadData() {
            LoadCulturalPointsMPFiles();
            LoadCulturalPointsBandData();
            // Registers every slot, whether it was filled or not, under the keys ColorBand0 to
            // ColorBand8. BeforeScaleScreen looks these keys up again to restore the unscaled
            // rectangles. The area's width and height slots carry X2 and Y2, the right and bottom
            // edges.
            for (int i = 0; i < ColorBand.Length; i++) {
                SweetLibrary.RectArea area;
                area.left = ColorBand[i].X1;
                area.top = ColorBand[i].Y1;
                area.width = ColorBand[i].X2;
                area.height = ColorBand[i].Y2;
                resizeForm.AddNonControlInfo("ColorBand" + i.ToString().Trim(), area, ResizeForm.ControlPositionType.Resize);
            }
        }

        //culturalpoints_file_beg}}
        //Img\Unit 12_Cafe.jpg}}
        //Mp3\Unit12_CH01_01.mp3}}
        //Mp3\Unit12_CH01_02.mp3}}
        //Mp3\Unit12_CH01_03.mp3}}
        //Mp3\Unit12_CH01_04.mp3}}
        //Mp3\Unit12_CH01_05.mp3}}
        //culturalpoints_file_end}}
        private void LoadCulturalPointsMPFiles() {
            // The section name is prefixed with seekSubPartStr, and the end marker is compared
            // without regard to case.
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_culturalpoints_beg}}")) {
                string tStr = SweetLibrary.GetStringFromFile(languageFile);
                // Returns when the section is empty, which leaves maxIndex at zero and skips the
                // progress step at the end.
                if (tStr.ToUpper() == (seekSubPartStr + "_culturalpoints_end}}").ToUpper())
                    return;
                // The first line of the section is the background image; the MP3 names follow it.
                Img.BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + tStr);

                byte index = 0;
                tStr = SweetLibrary.GetStringFromFile(languageFile);
                while (languageFile.Position != languageFile.Length) {
                    if (tStr.ToUpper() == (seekSubPartStr + "_culturalpoints_end}}").ToUpper()) {
                        // Five MP3 lines before the end marker give maxIndex 5.
                        maxIndex = index;
                        return;
                    }
                    // Further lines are ignored once nine names are stored.
                    if (index == maxMP3Files) {
                        break;
                    }
                    mpFileName[index] = tStr;
                    tStr = SweetLibrary.GetStringFromFile(languageFile);
                    index++;
                }
                maxIndex = index;
            } else {
                MessageBox.Show(Name + seekSubPartStr + "_culturalpoints_beg}} not found");
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }

        //culturalpoints_band_beg}}
        //126,118,192,155,77
        //205,110,270,160,88
        //260,363,340,390,89
        //340,340,415,387,90
        //267,200,330,229,91
        //culturalpoints_band_end}}
        private void LoadCulturalPointsBandData() {
            // Each row has four or five comma-separated integers, and each is integer-divided by
            // 15. For example, 126,118,192,155,77 gives X1 8, Y1 7, X2 12, Y2 10 and ViewHight 5.
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_culturalpoints_band_beg}}")) {
                int startIndex, stopIndex;
                int i = 0;
                string tStr = SweetLibrary.GetStringFromFile(languageFile);
                while (languageFile.Position != languageFile.Length) {
                    if (tStr.ToUpper() == (seekSubPartStr + "_culturalpoints_band_end}}").ToUpper())
                        break;
                    startIndex = 0;
                    stopIndex = tStr.IndexOf(',');
                    // A row with fewer than three commas shows a message and stops loading, with
                    // no progress step.
                    if (stopIndex == -1) {
                        MessageBox.Show("culturalpoints_band: comma is missed");
                        return;
                    }
                    string val = tStr.Substring(startIndex, stopIndex - startIndex);
                    ColorBand[i].X1 = Convert.ToInt32(val) / 15;
                    startIndex = stopIndex + 1;
                    stopIndex = tStr.IndexOf(',', startIndex);
                    if (stopIndex == -1) {
                        MessageBox.Show("culturalpoints_band: comma is missed");
                        return;
                    }
                    val = tStr.Substring(startIndex, stopIndex - startIndex);
                    ColorBand[i].Y1 = Convert.ToInt32(val) / 15;
                    startIndex = stopIndex + 1;
                    stopIndex = tStr.IndexOf(',', startIndex);
                    if (stopIndex == -1) {
                        MessageBox.Show("culturalpoints_band: comma is missed");
                        return;
                    }
                    val = tStr.Substring(startIndex, stopIndex - startIndex);
                    ColorBand[i].X2 = Convert.ToInt32(val) / 15;

                    startIndex = stopIndex + 1;
                    stopIndex = tStr.IndexOf(',', startIndex);
                    // With no fourth comma the row has four fields, so Y2 is the rest of the line
                    // and ViewHight is 0.
                    if (stopIndex == -1) {
                        val = tStr.Substring(startIndex);
                        ColorBand[i].Y2 = Convert.ToInt32(val) / 15;
                        ColorBand[i].ViewHight = 0;
                    } else {
                        val = tStr.Substring(startIndex, stopIndex - startIndex);
                        ColorBand[i].Y2 = Convert.ToInt32(val) / 15;

                        startIndex = stopIndex + 1;
                        val = tStr.Substring(startIndex);
                        ColorBand[i].ViewHight = Convert.ToInt32(val) / 15;
                    }
                    tStr = SweetLibrary.GetStringFromFile(languageFile);
                    i++;
                }
            } else {
                MessageBox.Show(Name + seekSubPartStr + "_culturalpoints_band_beg}} not found");
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }


        private void Img_Click(object sender, EventArgs e) {
            HideUnitList();
            // The hand cursor means the last mouse move found a band, so crnBandNdx is current.
            if (Img.Cursor == Cursors.Hand) {
                mediaPlayer.URL = SweetLibrary.avDataPath + mpFileName[crnBandNdx];
                mediaPlayer.Ctlcontrols.play();
            }
        }

        private void Img_MouseMove(object sender, MouseEventArgs e) {
            // The first band containing the point wins, and both edges count as inside.
            for (byte i = 0; i < maxIndex; i++) {
                if (e.X >= ColorBand[i].X1 & e.X <= ColorBand[i].X2) {
                    if ((e.Y >= ColorBand[i].Y1) & (e.Y <= ColorBand[i].Y2)) {
                        crnBandNdx = i;
                        Img.Cursor = Cursors.Hand;
                        return;
                    }
                }
            }
            // Reached only when no band contains the point.
            Img.Cursor = Cursors.Default;
        }
        protected override void BeforeScaleScreen() {
            base.BeforeScaleScreen();
            // When maximized, the current rectangles are scaled through resizeForm. When normal,
            // the values registered in LoadData are restored rather than scaled back.
            if (WindowState == FormWindowState.Maximized) {
                SweetLibrary.RectArea area;
                for (int i = 0; i < ColorBand.Length; i++) {
                    area.left = ColorBand[i].X1;
                    area.top = ColorBand[i].Y1;
                    area.width = ColorBand[i].X2;
                    area.height = ColorBand[i].Y2;
                    area = resizeForm.ScaleArea(area, ResizeForm.ControlPositionType.Resize);
                    ColorBand[i].X1 = area.left;
                    ColorBand[i].Y1 = area.top;
                    ColorBand[i].X2 = area.width;
                    ColorBand[i].Y2 = area.height;
                }
            } else if (WindowState == FormWindowState.Normal) {
                SweetLibrary.RectArea area;
                for (int i = 0; i < ColorBand.Length; i++) {
                    area = resizeForm.NonControlInfo("ColorBand" + i.ToString().Trim());
                    ColorBand[i].X1 = area.left;
                    ColorBand[i].Y1 = area.top;
                    ColorBand[i].X2 = area.width;
                    ColorBand[i].Y2 = area.height;
                }

            }

        }
        /// <summary>
        /// Runs the reveal effect on Img before setting isReadyForUserAction.
        /// </summary>
        private void CulturalPoints_Shown(object sender, EventArgs e) {
            SweetLibrary.ShowControlWithEffectBottomToTop(Img, Img.Top, Height);
            isReadyForUserAction = true;
        }

    }
}
