/*
 * Shows a picture inside a scrolling panel and draws translucent bands over regions of it, each
 * tied to a time span of a Windows Media Player clip. LoadPicture sizes the picture and panel,
 * computes xFac/yFac and centers the panel. Bands added with AddColorBand are then highlighted as
 * playback advances (mediaPlayTimer_Tick, SetPlayHighlight), on clicks and on forward/backward
 * steps, and MoveColorBand scrolls the panel so the current band is in view. Notes and tooltips
 * are placed from the scroll offsets, and the resize methods save and restore band geometry around
 * a window-state change.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassCommon;

namespace Fennoro
{
    public class PictureWithScroll
    {
        /// <summary>
        /// Pixels added to the panel width when a vertical scroll bar is needed; the same amount is
        /// subtracted when computing xFac and in CorrectWidthAfterScale.
        /// </summary>
        const int verticalScrollWidth = 18;
        /// <summary>
        /// Pixels moved per step by the slide-in and slide-out loops.
        /// </summary>
        const int visualEffectOfs = 15;
        /// <summary>
        /// Cyan at alpha 128, so the picture stays visible under a highlighted band.
        /// </summary>
        System.Drawing.SolidBrush bandBrush = new System.Drawing.SolidBrush(Color.FromArgb(128, Color.Cyan));

        /// <summary>
        /// Child of panel; its background image holds the picture, and band coordinates are
        /// relative to it.
        /// </summary>
        PictureBox picture;
        System.Windows.Forms.Panel panel;
        /// <summary>
        /// Starts as the constructor's area; LoadPicture later overwrites left/top with the
        /// centered panel position, and ShowNotes adds these as the origin of note positions.
        /// </summary>
        SweetLibrary.RectArea pictureArea;
        /// <summary>
        /// leftMargin and rightMargin bound the horizontal span that CenterPicture centers the
        /// panel in.
        /// </summary>
        int leftMargin;
        int rightMargin;
        /// <summary>
        /// Graphics used by DrawBand to paint bands straight onto the picture; the painting is not
        /// kept, so any repaint of the picture removes it.
        /// </summary>
        Graphics picGraphics;
        AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        double playEndPosition; // for the current sentence only
        /// <summary>
        /// Read by mediaPlayTimer_Tick in continuous play; when true, the next tick rewinds to the
        /// first band and leaves the timer off.
        /// </summary>
        bool stopPressed;
        /// <summary>
        /// Index into colorBands of the band currently highlighted; it is shared by the timer,
        /// click, tooltip, scroll and step handlers.
        /// </summary>
        int crnBand;
        bool oneSentencePlayMode;
        System.Windows.Forms.Timer mediaPlayTimer, showBandTimer;
        /// <summary>
        /// MoveColorBand works these out to choose new scroll values, and panel_Scroll copies the
        /// real scroll values back into them.
        /// </summary>
        int displayedPicLeft, displayedPicTop; //displayed picture top and left w.r.t upperleft corner
        /// <summary>
        /// Lower bound of SetPlayHighlight's scan; PlayBtnClick resets it to 0.
        /// </summary>
        int lastPlayedBand;
        /// <summary>
        /// -1 means no band; a tooltip is shown only when the pointer's band differs from this one.
        /// </summary>
        int lastTooltipBandNdx = -1;
        /// <summary>
        /// Makes a GoBackward/GoForward call that arrives while another is still running return at
        /// once.
        /// </summary>
        bool inFwdBwdOperation;
        PictureBox topPicture, bottomPicture;
        MyTooltip bandTooltip = null;
        /// <summary>
        /// Bands with an index above this value get no tooltip.
        /// </summary>
        int maxTranslatedNdx;
        bool inPictureMouseMove;
        bool fitHorizontally;
        /// <summary>
        /// Displayed picture size in pixels after LoadPicture's scaling, not the size of the image
        /// file.
        /// </summary>
        int pictureBackgroundHeight, pictureBackgroundWidth;
        /// <summary>
        /// Vertical scroll value saved by MakeReadyBeforeResize; MoveColorBand restores it only
        /// when there are no bands.
        /// </summary>
        int verticalScrollValueSave;
        bool doInitialScale;
        /// <summary>
        /// Null until the first AddColorBand; many members test for null before using it.
        /// </summary>
        List<SweetLibrary.ColorBandType> colorBands;
        private bool showBand = true;
        List<MyNote> notes = new List<MyNote>();
        NoteMovement noteMovement;
        bool hasSound;

        /// <summary>
        /// Displayed size divided by image size, set by LoadPicture; ResizeVer3ToVer4ColorBand
        /// multiplies band coordinates by these factors.
        /// </summary>
        public float xFac, yFac;

        /// <summary>
        /// Raised from mediaPlayTimer_Tick when one-sentence play passes its end, or when
        /// continuous play ends or is stopped.
        /// </summary>
        public event PlayerStoppedHandler PlayerStopped;
        public delegate void PlayerStoppedHandler();
        /// <summary>
        /// Raised after each picture click, including clicks that add a note.
        /// </summary>
        public event PlayerStoppedHandler Clicked;

        #region Properties
        public NoteMovement NoteMovementRef
        {
            get
            {
                return noteMovement;
            }
        }

        public List<MyNote> Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        /// <summary>
        /// Moves the panel and both strips together, then updates the note area and
        /// pictureArea.left so ShowNotes places notes from the new origin.
        /// </summary>
        public int Left
        {
            get { return panel.Left; }
            set
            {
                panel.Left = value;
                if (topPicture != null)
                    topPicture.Left = value;
                if (bottomPicture != null)
                    bottomPicture.Left = value;
                NoteMovementRef.SetArea(panel.Left, panel.Top, panel.Width, panel.Height);
                pictureArea.left = value;
            }
        }

        /// <summary>
        /// Setting this also shows or hides the strip pictures, and the slide methods rely on that
        /// to show or hide everything in one step.
        /// </summary>
        public bool Visible
        {
            get { return panel.Visible; }
            set
            {
                panel.Visible = value;
                if (topPicture != null)
                    topPicture.Visible = value;
                if (bottomPicture != null)
                    bottomPicture.Visible = value;
            }
        }

        public bool HasSound
        {
            get { return hasSound; }
            set { hasSound = value; }
        }

        public int CrnBand
        {
            get { return crnBand; }
            set { crnBand = value; }
        }

        public int MaxTranslatedNdx
        {
            get { return maxTranslatedNdx; }
            set { maxTranslatedNdx = value; }
        }

        public string Name
        {
            get { return panel.Name; }
            set { panel.Name = value; }
        }

        public List<SweetLibrary.ColorBandType> ColorBands
        {
            get { return colorBands; }
            set { colorBands = value; }
        }

        public PictureBox Picture
        {
            get
            {
                return picture;
            }
            set
            {
                picture = value;
            }
        }

        public Panel Panel
        {
            get
            {
                return panel;
            }
            set
            {
                panel = value;
            }
        }


        public System.Windows.Forms.Timer MediaPlayTimer
        {
            get
            {
                return mediaPlayTimer;
            }
            set
            {
                mediaPlayTimer = value;
            }
        }

        public bool StopPressed
        {
            get
            {
                return stopPressed;
            }
            set
            {
                stopPressed = value;
            }
        }

        public bool OneSentencePlayMode
        {
            get
            {
                return oneSentencePlayMode;
            }
            set
            {
                oneSentencePlayMode = value;
            }
        }

        public bool ShowBand
        {
            get
            {
                return showBand;
            }
            set
            {
                showBand = value;
            }
        }
        #endregion

        #region New
        /// <summary>
        /// Builds the panel and picture and adds the panel to ctrl, but the picture has height 0
        /// and no image until LoadPicture. With a null medPlayer no mediaPlayTimer is made, so the
        /// play and step methods need a player. The tooltip is added to ctrl, the panel's parent,
        /// so the positions passed to Shw are in ctrl's coordinate space.
        /// </summary>
        public PictureWithScroll(System.Windows.Forms.Control ctrl, SweetLibrary.RectArea picArea, AxWMPLib.AxWindowsMediaPlayer medPlayer, int leftMarg, int rightMarg, byte pictureNo, bool hasTooltip, bool fitHrizntally, bool initialScaling)
        {
            picture = new PictureBox();

            panel = new System.Windows.Forms.Panel();
            panel.Controls.Add(picture);
            panel.AutoScroll = true;
            panel.Scroll += new ScrollEventHandler(panel_Scroll);

            // RectArea is copied here, so later changes to pictureArea do not reach the caller's
            // value.
            pictureArea = picArea;
            panel.BackColor = Color.Transparent;
            panel.Left = pictureArea.left;
            panel.Top = pictureArea.top;
            panel.Height = pictureArea.height;
            panel.Width = pictureArea.width;
            panel.HorizontalScroll.SmallChange = 4;
            panel.HorizontalScroll.LargeChange = 60;
            panel.TabStop = false;

            picture.ChangeUICues += new UICuesEventHandler(picture_ChangeUICues);
            picture.MouseClick += new MouseEventHandler(picture_MouseClick);
            picture.Left = 0;
            picture.Height = 0;
            picture.Name = "LessonPicture" + pictureNo.ToString().Trim();
            picture.Tag = "NonImageScaleBehavior";

            leftMargin = leftMarg;
            rightMargin = rightMarg;
            doInitialScale = initialScaling;

            // The mouse-move handler is attached only here, which ensures bandTooltip is not null
            // whenever picture_MouseMove runs.
            if (hasTooltip)
            {
                bandTooltip = new MyTooltip(picArea.width);
                ctrl.Controls.Add(bandTooltip);
                picture.MouseMove += new MouseEventHandler(picture_MouseMove);
                bandTooltip.Disappeared += new MyTooltip.DisappearedHandler(bandTooltip_Disappeared);
            }

            // media player potential variables
            mediaPlayer = medPlayer;
            if (mediaPlayer != null)
            {
                mediaPlayTimer = new System.Windows.Forms.Timer();
                mediaPlayTimer.Enabled = false;
                // The interval only sets how often playback position is polled.
                mediaPlayTimer.Interval = 10; // not so important (10-50)
                mediaPlayTimer.Tick += new System.EventHandler(mediaPlayTimer_Tick);
            }

            fitHorizontally = fitHrizntally;
            ctrl.Controls.Add(panel);
            // Receives the same notes list instance that ShowNotes iterates.
            noteMovement = new NoteMovement(NotesOnTextType.Picture, false, this, notes, 0, picArea, pictureNo);
        }
        #endregion
        /// <summary>
        /// Scales the image to a fixed display width, sizes the panel and its scroll bars to fit
        /// pictureArea, computes xFac/yFac, centers the panel and then tells NoteMovement the final
        /// area. It must run before any band drawing or note placement, because picGraphics and the
        /// scale factors come from here.
        /// </summary>
        public void LoadPicture(string fileName)
        {
                picture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                try
                {
                    picture.BackgroundImage = System.Drawing.Image.FromFile(fileName);
                }
                catch (System.Exception)
                {
                    // Only a panel named TranslationPanel gets a fallback image; for any other
                    // name the exception is swallowed and the background image stays as it was
                    // before this call.
                    if (Name == "TranslationPanel")
                    {
                        System.Windows.Forms.MessageBox.Show("Persian description of grammar(file) not found!");
                        picture.BackgroundImage = System.Drawing.Image.FromFile(SweetLibrary.avDataPath + "NoFarsiGrammar.png");
                    }
                }
                pictureBackgroundHeight = picture.BackgroundImage.Height;
                pictureBackgroundWidth = picture.BackgroundImage.Width;

                // When initial scaling is on, ResizeVer3ToVer4 multiplies the area, margins and
                // both picture dimensions by 1.28 before the width rule below is applied.
                if (doInitialScale)
                    ResizeVer3ToVer4();

                picture.Width = pictureBackgroundWidth; //In order to have a proper scale!

                // The target width depends only on the raw image width: under 350 px it is 480,
                // otherwise 650.
                const int xPicWidth = 650, xPicWidthSmall = 480;

                int defaultPicWidth = xPicWidth;

                // This local xFac hides the field of the same name; it only holds the ratio for
                // the height, and the field is set further down. Example: a 300×200 image gives a
                // target width of 480, a ratio of 1.6 and a height of 320. With the 1.28 scaling,
                // the height is 256×(480/384) = 320 again, so the 1.28 factor cancels out for
                // height.
                float xFac = 1F;
                if (picture.BackgroundImage.Width < 350)
                    defaultPicWidth = xPicWidthSmall;

                xFac = System.Convert.ToSingle(defaultPicWidth) / pictureBackgroundWidth;
                pictureBackgroundWidth = defaultPicWidth;
                picture.Width = pictureBackgroundWidth;
                pictureBackgroundHeight = System.Convert.ToInt32(pictureBackgroundHeight * xFac);

                // With fitHorizontally, a picture wider than the area is squeezed to the area
                // width, so no horizontal scrolling is needed.
                if (fitHorizontally && pictureBackgroundWidth > (pictureArea.width))
                    picture.Width = pictureArea.width;

                picture.Height = pictureBackgroundHeight;

                bool hasVerScrollBar = false;
                // A picture no wider than the area makes the panel exactly as wide as the picture;
                // otherwise the panel keeps the area width and scrolls horizontally.
                if (pictureBackgroundWidth <= pictureArea.width)
                    panel.Width = pictureBackgroundWidth;
                else
                {
                    panel.HorizontalScroll.Minimum = 0;
                    panel.HorizontalScroll.Maximum = pictureBackgroundWidth;
                    panel.HorizontalScroll.SmallChange = 4;
                    panel.HorizontalScroll.LargeChange = 60;
                    panel.Width = pictureArea.width;
                }

                // Despite its name, hasHorScrollBar is true when the picture fits vertically: the
                // panel shrinks to the picture height and no vertical scroll is set up.
                bool hasHorScrollBar = false;
                // Both tests must pass. Example: a picture of height 400 in an area 500 high gives
                // 389.6 ≤ 500, and if panel.Height is 500 ≥ 400 the panel shrinks to 400. A height
                // of 510 passes the first test (496.7 ≤ 500) but fails the second while the panel
                // is 500 high.
                if ((pictureBackgroundHeight * 0.974 <= pictureArea.height) && (panel.Height >= picture.Height)) //attention. Exact condition != 0.97
                {
                    panel.Height = picture.Height;
                    hasHorScrollBar = true;
                }

                if (!hasHorScrollBar)
                {
                    panel.VerticalScroll.Minimum = 0;
                    panel.VerticalScroll.Maximum = pictureBackgroundHeight;
                    panel.VerticalScroll.SmallChange = 4;
                    panel.VerticalScroll.LargeChange = 60;
                    // The panel widens by the scroll bar width, so the visible picture width stays
                    // unchanged beside the bar.
                    panel.Width += verticalScrollWidth;
                    hasVerScrollBar = true;
                }

                //picture scroll
                this.yFac = System.Convert.ToSingle(pictureBackgroundHeight) / System.Convert.ToSingle(picture.BackgroundImage.Height);
                // The scroll bar width is left out of xFac only when it was added and the panel
                // does not equal the area width. Example: an image 1000 wide and a panel 650 + 18
                // = 668 wide in a 700-wide area give xFac = 650/1000 = 0.65.
                if ((hasVerScrollBar == true) && (panel.Width != pictureArea.width))
                    this.xFac = System.Convert.ToSingle(panel.Width - verticalScrollWidth) / System.Convert.ToSingle(picture.BackgroundImage.Width);
                else
                    this.xFac = System.Convert.ToSingle(panel.Width) / System.Convert.ToSingle(picture.BackgroundImage.Width);

                // Centering may move panel.Left, so pictureArea, the note area and the strips are
                // updated only after it.
                CenterPicture();
                // The panel may still be hidden and have no window: its window is made first, so
                // that the picture's window is made inside it (Mono never moves it in later).
                IntPtr panelWindow = panel.Handle;
                // Created after the handles exist; MakeReadyAfterResize replaces it after a
                // resize.
                picGraphics = picture.CreateGraphics();

                pictureArea.left = panel.Left;
                pictureArea.top = panel.Top;

                noteMovement.SetArea(panel.Left, panel.Top, panel.Width, panel.Height);
        }

        /// <summary>
        /// Centers the panel between the margins but never left of pictureArea.left. Example:
        /// margins 100 and 900 with a panel 668 wide give Left = 100 + (800 − 668)/2 = 166. The top
        /// strip sits just above the panel, and the bottom strip overlaps the panel's last row by
        /// one pixel.
        /// </summary>
        private void CenterPicture()
        {
            var wdth = rightMargin - leftMargin;
            panel.Left = leftMargin + (wdth - panel.Width) / 2;
            if (panel.Left < pictureArea.left)
                panel.Left = pictureArea.left;

            if (topPicture != null)
            {
                topPicture.Width = picture.Width;
                topPicture.Top = panel.Top - topPicture.Height;
                topPicture.Left = panel.Left;
            }
            if (bottomPicture != null)
            {
                bottomPicture.Width = picture.Width;
                bottomPicture.Top = panel.Top + panel.Height - 1;
                bottomPicture.Left = panel.Left;
            }
        }

        /// <summary>
        /// Converts band coordinates from image pixels to displayed pixels, then saves the picture
        /// height and each band under named keys in resizeForm for MakeReadyBeforeResize to read
        /// back. Each call multiplies the coordinates by xFac/yFac again, so it must run once,
        /// after LoadPicture and after all bands are added.
        /// </summary>
        public void SaveWindowNormalStateInfo(ResizeForm resizeForm) //Ver3 to Ver4
        {
            ResizeVer3ToVer4ColorBand();

            SweetLibrary.RectArea ctrlArea;
            ctrlArea.left = 0;
            ctrlArea.top = 0;
            ctrlArea.width = 0;
            ctrlArea.height = this.pictureBackgroundHeight;
            resizeForm.AddNonControlInfo("pictureBackgroundHeight" + this.picture.Name, ctrlArea, ResizeForm.ControlPositionType.Ctrl);

            if (colorBands != null)
                for (int i = 0; i < colorBands.Count; i++)
                {
                    // RectArea carries corners, not sizes: width holds X2 and height holds Y2, and
                    // MakeReadyBeforeResize reads them back the same way.
                    ctrlArea.left = colorBands[i].X1;
                    ctrlArea.top = colorBands[i].Y1;
                    ctrlArea.width = colorBands[i].X2;
                    ctrlArea.height = colorBands[i].Y2;
                    resizeForm.AddNonControlInfo("ColorBands" + i.ToString().Trim(), ctrlArea, ResizeForm.ControlPositionType.NonCtrl1To1);
                    // A view height is stored only when it is nonzero, and MakeReadyBeforeResize
                    // asks for that key under the same condition.
                    if (colorBands[i].ViewHight != 0)
                    {
                        ctrlArea.left = 0;
                        ctrlArea.top = 0;
                        ctrlArea.width = 0;
                        ctrlArea.height = colorBands[i].ViewHight;
                        resizeForm.AddNonControlInfo("ColorBandsViewHeight" + i.ToString().Trim(), ctrlArea, ResizeForm.ControlPositionType.NonCtrl1To1);
                    }
                }
        }

        /// <summary>
        /// Scrolls to the top and saves the old vertical offset, then sets the picture height and
        /// band geometry for the new window state. Normal restores the values saved by
        /// SaveWindowNormalStateInfo, and Maximized scales the current values through ResizeForm.
        /// Any other state only resets the scroll.
        /// </summary>
        public void MakeReadyBeforeResize(ResizeForm resizeForm, System.Windows.Forms.FormWindowState windowState)
        {
            SweetLibrary.RectArea ctrlArea, scaledArea;

            // Saved here and restored by MoveColorBand when there are no bands;
            // MakeReadyAfterResize also resets displayedPicTop to 0 to match this reset.
            verticalScrollValueSave = this.panel.VerticalScroll.Value;
            this.panel.VerticalScroll.Value = 0;

            switch (windowState)
            {
                case System.Windows.Forms.FormWindowState.Normal: //Ver1.7
                    ctrlArea = resizeForm.NonControlInfo("pictureBackgroundHeight" + this.picture.Name);
                    this.pictureBackgroundHeight = ctrlArea.height;

                    if (colorBands != null)
                        for (int i = 0; i < this.colorBands.Count; i++)
                        {
                            ctrlArea = resizeForm.NonControlInfo("ColorBands" + i.ToString().Trim());

                            if (colorBands[i].ViewHight != 0)
                            {
                                SweetLibrary.RectArea ctrlArea2 = resizeForm.NonControlInfo("ColorBandsViewHeight" + i.ToString().Trim());
                                SetPosition(i, ctrlArea.left, ctrlArea.top, ctrlArea.width, ctrlArea.height, ctrlArea2.height);
                            }
                            else
                                SetPosition(i, ctrlArea.left, ctrlArea.top, ctrlArea.width, ctrlArea.height);
                        }
                    break;
                // Bands are scaled from their current coordinates, so this case assumes they still
                // hold the normal-state values.
                case System.Windows.Forms.FormWindowState.Maximized: //Ver 3    
                    ctrlArea.left = 0;
                    ctrlArea.top = 0;
                    ctrlArea.width = 0;
                    ctrlArea.height = this.pictureBackgroundHeight;
                    scaledArea = resizeForm.ScaleArea(ctrlArea, ResizeForm.ControlPositionType.Ctrl);
                    this.pictureBackgroundHeight = scaledArea.height;

                    if (colorBands != null)
                        for (int i = 0; i < this.colorBands.Count; i++)
                        {
                            ctrlArea.left = colorBands[i].X1;
                            ctrlArea.top = colorBands[i].Y1;
                            ctrlArea.width = colorBands[i].X2;
                            ctrlArea.height = colorBands[i].Y2;
                            scaledArea = resizeForm.ScaleArea(ctrlArea, ResizeForm.ControlPositionType.NonCtrl1To1);
                            if (colorBands[i].ViewHight != 0)
                            {
                                ctrlArea.left = 0;
                                ctrlArea.top = 0;
                                ctrlArea.width = 0;
                                ctrlArea.height = colorBands[i].ViewHight;
                                SweetLibrary.RectArea ctrlArea2 = resizeForm.ScaleArea(ctrlArea, ResizeForm.ControlPositionType.NonCtrl1To1);
                                SetPosition(i, scaledArea.left, scaledArea.top, scaledArea.width, scaledArea.height, ctrlArea2.height);
                            }
                            else
                                SetPosition(i, scaledArea.left, scaledArea.top, scaledArea.width, scaledArea.height);
                        }
                    break;
            }
        }

        /// <summary>
        /// Runs after the controls are resized: it gets a new Graphics for band drawing, fixes the
        /// picture width, resets the displayed origin to match the reset scroll, and then scrolls
        /// back to the current band or the saved offset.
        /// </summary>
        public void MakeReadyAfterResize()
        {
            // Only band drawing uses picGraphics, so it is replaced only when there are bands.
            if (this.ColorBands != null)                
            {
                picGraphics.Dispose();
                picGraphics = this.picture.CreateGraphics();
            }

            CorrectWidthAfterScale();
            displayedPicTop = 0;
            displayedPicLeft = 0;
            MoveColorBand(this.crnBand);
            NoteMovementRef.SetArea(panel.Left, panel.Top, panel.Width, panel.Height);

            if (Visible)
                ShowNotes();
        }

        /// <summary>
        /// An empty file name skips that strip. Each strip is a 6 px stretched image, added to ctrl
        /// and hidden until Visible is set. CenterPicture sets its width and place, so strips made
        /// after LoadPicture stay unplaced until CenterPicture or the Left setter runs again.
        /// </summary>
        public void SetTopBottomPictures(Control ctrl, string topPicFileName, string bottomPicFileName, string topPicName, string bottomPicName)
        {
            if (topPicFileName != "")
            {
                this.topPicture = new PictureBox();
                topPicture.BackgroundImage = Image.FromFile(topPicFileName);
                topPicture.BackgroundImageLayout = ImageLayout.Stretch;
                topPicture.Height = 6;
                topPicture.Name = topPicName;
                topPicture.Tag = "NonImageScaleBehavior";
                topPicture.Visible = false; //attention
                ctrl.Controls.Add(topPicture);
            }

            if (bottomPicFileName != "")
            {
                this.bottomPicture = new PictureBox();
                this.bottomPicture.BackgroundImage = Image.FromFile(bottomPicFileName);
                this.bottomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                this.bottomPicture.Height = 6;
                this.bottomPicture.Name = bottomPicName;
                this.bottomPicture.Tag = "NonImageScaleBehavior";
                bottomPicture.Visible = false;
                ctrl.Controls.Add(bottomPicture);
            }
        }

        /// <summary>
        /// The first call creates the list and, if ShowBand is true at that time, a one-shot 50 ms
        /// timer that redraws the current band; setting ShowBand to false before the first band
        /// means the timer is never made.
        /// </summary>
        public void AddColorBand(SweetLibrary.ColorBandType band)
        {
            if (colorBands == null)
            {
                colorBands = new List<SweetLibrary.ColorBandType>();
                if (showBand)
                {
                    this.showBandTimer = new System.Windows.Forms.Timer();
                    this.showBandTimer.Interval = 50;
                    showBandTimer.Tick += new EventHandler(showBandTimer_Tick);
                }
            }
            colorBands.Add(band);
        }

        /// <summary>
        /// The timer turns itself off first and turns on again only when polling must go on. Any
        /// path that returns early leaves it off, which ends polling.
        /// </summary>
        private void mediaPlayTimer_Tick(object sender, System.EventArgs e)
        {
            mediaPlayTimer.Enabled = false;

            // One-sentence mode plays a single band: it polls until the position passes
            // playEndPosition, then stops the player and raises PlayerStopped.
            if (oneSentencePlayMode)
            {
                if (mediaPlayer.Ctlcontrols.currentPosition > (playEndPosition))
                {
                    mediaPlayer.Ctlcontrols.stop();
                    if (PlayerStopped != null)
                        PlayerStopped();
                }
                else
                    mediaPlayTimer.Enabled = true;

                return;
            }

            bool itsTime = false;
            // Continuous play ends when the player has stopped on the last band or stop was
            // pressed; the view and player are then rewound to band 0.
            if (((mediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped) && (crnBand == (colorBands.Count - 1))) //We surely have stopped!        
                || (stopPressed))
            {
                itsTime = true;
                if (PlayerStopped != null)
                    PlayerStopped();
                crnBand = 0;
                MoveColorBand(crnBand);
                mediaPlayer.Ctlcontrols.currentPosition = colorBands[0].BegTime;
            }

            if ((itsTime) || (stopPressed))
            {
                oneSentencePlayMode = false;
                return;
            }

            if (oneSentencePlayMode == false)
            {
                // In continuous play a stopped player before the last band moves to the next band
                // and plays it from its begin time.
                if (mediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped) //We surely have stopped!
                {
                    crnBand = crnBand + 1;
                    mediaPlayer.Ctlcontrols.currentPosition = colorBands[crnBand].BegTime;
                    playEndPosition = colorBands[crnBand].EndTime;
                    mediaPlayer.Ctlcontrols.play();
                }
                // While the player runs, the highlight follows the play position.
                SetPlayHighlight();
            }

            mediaPlayTimer.Enabled = true;
        }

        /// <summary>
        /// Finds the first band from lastPlayedBand on whose inclusive time span holds the
        /// position. Example: bands 0–2 s and 2–5 s at 3.1 s: band 1 is marked played, becomes
        /// crnBand and is scrolled to. Later ticks inside band 1 only move lastPlayedBand to 1, so
        /// each band is scrolled to once per run. At exactly 2.0 s band 0 matches first.
        /// </summary>
        public void SetPlayHighlight()
        {
            double position = mediaPlayer.Ctlcontrols.currentPosition;
            for (int ndx = lastPlayedBand; ndx <= colorBands.Count - 1; ndx++)
                if ((position >= colorBands[ndx].BegTime) && (position <= colorBands[ndx].EndTime))
                {
                    if (colorBands[ndx].AlreadyPlayed == true)
                        lastPlayedBand = ndx;
                    else
                    {
                        SetAlreadPlayed(ndx, true);
                        crnBand = ndx;
                        MoveColorBand(ndx);
                    }
                    break;
                }
        }

        /// <summary>
        /// X2 and Y2 are inclusive corners, so x1 = 10 and x2 = 19 fill 10 pixels. Any drawing
        /// exception is swallowed and the band is then not shown.
        /// </summary>
        public void DrawBand(long x1, long y1, long x2, long y2)
        {
            try
            {
                picGraphics.FillRectangle(bandBrush, x1, y1, x2 - x1 + 1, y2 - y1 + 1);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Refresh repaints the picture first, which removes the previous band before the new one
        /// is drawn; nothing happens without bands or when ShowBand is false.
        /// </summary>
        public void SetBandPlayHighlight(int index)
        {
            if (colorBands == null)
                return;
            if (!showBand)
                return; 

            picture.Refresh();
            DrawBand(colorBands[index].X1, colorBands[index].Y1, colorBands[index].X2, colorBands[index].Y2);
        }

        /// <summary>
        /// At the first band only the notes are refreshed. Otherwise it steps back one band,
        /// scrolls to it and seeks the player to its begin time in one-sentence mode. It does not
        /// start the player or the timer.
        /// </summary>
        public void GoBackward()
        {
            if (inFwdBwdOperation)
                return;
            inFwdBwdOperation = true;
            if (crnBand - 1 >= 0)
            {
                crnBand = crnBand - 1;
                MoveColorBand(crnBand);

                oneSentencePlayMode = true;
                mediaPlayer.Ctlcontrols.currentPosition = colorBands[crnBand].BegTime;
                playEndPosition = colorBands[crnBand].EndTime;
            }
            ShowNotes();
            inFwdBwdOperation = false;
        }

        /// <summary>
        /// The same as GoBackward but one band forward; at the last band only the notes are
        /// refreshed.
        /// </summary>
        public void GoForward()
        {
            if (inFwdBwdOperation)
                return;
            inFwdBwdOperation = true;

            if (crnBand + 1 < colorBands.Count)
            {
                crnBand = crnBand + 1;
                MoveColorBand(crnBand);
                oneSentencePlayMode = true;
                mediaPlayer.Ctlcontrols.currentPosition = colorBands[crnBand].BegTime;
                playEndPosition = colorBands[crnBand].EndTime;
            }
            ShowNotes();
            inFwdBwdOperation = false;
        }

        /// <summary>
        /// One-shot: it turns itself off and redraws the current band once; picture_ChangeUICues
        /// starts it.
        /// </summary>
        private void showBandTimer_Tick(object sender, System.EventArgs e)
        {
            showBandTimer.Enabled = false;
            DrawBand(colorBands[crnBand].X1, colorBands[crnBand].Y1, colorBands[crnBand].X2, colorBands[crnBand].Y2);
        }

        /// <summary>
        /// Refresh repaints the panel and removes the drawn band. The scroll values are copied into
        /// the displayed origin that MoveColorBand and the tooltip use, and then the band and notes
        /// are drawn again at the new offset.
        /// </summary>
        private void panel_Scroll(object sender, System.EventArgs e)
        {
            panel.Refresh();
            displayedPicTop = this.panel.VerticalScroll.Value;
            displayedPicLeft = this.panel.HorizontalScroll.Value;
            SetBandPlayHighlight(crnBand);
            ShowNotes();
        }

        /// <summary>
        /// Works out a displayed origin that brings band index into view, applies it to the visible
        /// scroll bars, waits 100 ms through SweetLibrary.DelayWithDoEvents and then draws the
        /// band. Without bands it only restores the vertical offset saved before a resize, and only
        /// if that offset is within the scroll range.
        /// </summary>
        public void MoveColorBand(int index)
        {
            bool baShow = false;

            //attention
            if (colorBands == null)
            {
                if (verticalScrollValueSave <= panel.VerticalScroll.Maximum)
                {
                    panel.VerticalScroll.Value = verticalScrollValueSave;
                    panel.VerticalScroll.Value = verticalScrollValueSave;
                }
                return;
            }

            // A band past the right edge makes its right edge the visible right edge. Example:
            // panel 650 wide, X2 = 900 and left 0 give displayedPicLeft = 250.
            if (colorBands[index].X2 > displayedPicLeft + panel.Width)
            {
                if (colorBands[index].X2 + 8 < panel.Width)
                    displayedPicLeft = colorBands[index].X2 - panel.Width + 8;
                else
                    displayedPicLeft = colorBands[index].X2 - panel.Width;

                baShow = true;
            }

            // A band left of the view puts its left edge 4 px inside the view, or at X1 when X1 ≤
            // 4.
            if (colorBands[index].X1 < displayedPicLeft)
            {
                if ((colorBands[index].X1) - 4 > 0)
                    displayedPicLeft = colorBands[index].X1 - 4;
                else
                    displayedPicLeft = colorBands[index].X1;

                baShow = true;
            }

            // A band below the view scrolls its bottom edge to the view bottom, but not past the
            // end of the picture.
            if (colorBands[index].Y2 > displayedPicTop + panel.Height)
            {
                if (colorBands[index].Y2 - panel.Height >= 0)
                    displayedPicTop = colorBands[index].Y2 - panel.Height;
                if ((displayedPicTop + panel.Height > pictureBackgroundHeight) && (pictureBackgroundHeight - panel.Height >= 0))
                    displayedPicTop = pictureBackgroundHeight - panel.Height;

                baShow = true;
            }

            // A negative ViewHight asks for the area from Y1 down to Y1 + |ViewHight| to be
            // visible; past the end of the picture, the view goes to the bottom.
            if (colorBands[index].ViewHight < 0)
            {
                int cc = 0;

                if (colorBands[index].Y1 + Math.Abs(colorBands[index].ViewHight) > pictureBackgroundHeight)
                {
                    cc = (pictureBackgroundHeight - panel.Height) * -1;
                    displayedPicTop = Math.Abs(cc);
                    baShow = true;
                }
                else
                    if (displayedPicTop + panel.Height < colorBands[index].Y1 + Math.Abs(colorBands[index].ViewHight))
                    {
                        if (colorBands[index].Y1 + Math.Abs(colorBands[index].ViewHight) - panel.Height >= 0)
                            displayedPicTop = colorBands[index].Y1 + Math.Abs(colorBands[index].ViewHight) - panel.Height;
                        baShow = true;
                    }
            }
            else
            {
                // A non-negative ViewHight asks for the area from Y1 − ViewHight down to be
                // visible, with a 10 px margin. Example: Y1 = 300, ViewHight = 40 and top = 400
                // give 260 < 400, so top becomes 250.
                if (colorBands[index].Y1 - colorBands[index].ViewHight < displayedPicTop)
                {
                    if (colorBands[index].Y1 - colorBands[index].ViewHight < 0)
                        displayedPicTop = 0;
                    else
                        if (colorBands[index].Y1 - colorBands[index].ViewHight - 10 >= 0)
                            displayedPicTop = colorBands[index].Y1 - colorBands[index].ViewHight - 10;
                    baShow = true;
                }
            }

            // Scroll values are written only when a rule above fired, and only to the bars that
            // are shown.
            if (baShow)
            {
                if (panel.HorizontalScroll.Visible == true)
                {
                    panel.HorizontalScroll.Value = displayedPicLeft; //attention
                    panel.HorizontalScroll.Value = displayedPicLeft;
                }
                if (panel.VerticalScroll.Visible == true)
                {
                    panel.VerticalScroll.Value = displayedPicTop; //attention
                    panel.VerticalScroll.Value = displayedPicTop;
                }
            }

            SweetLibrary.DelayWithDoEvents(100); // attention!!!
            SetBandPlayHighlight(index);
        }

        /// <summary>
        /// List&lt;T&gt; returns a struct element by value, so the band is copied, changed and
        /// written back; SetTranslation and both SetPosition overloads do the same.
        /// </summary>
        public void SetAlreadPlayed(int ndx, bool played)
        {
            SweetLibrary.ColorBandType cb = colorBands[ndx]; // structs are value types
            cb.AlreadyPlayed = played;
            colorBands[ndx] = cb;
        }

        /// <summary>
        /// Clears every played flag and lastPlayedBand so SetPlayHighlight scrolls to each band
        /// again, then starts continuous play from the current band, not from band 0.
        /// </summary>
        public void PlayBtnClick()
        {
            for (int i = 0; i < colorBands.Count; i++)
                SetAlreadPlayed(i, false);

            lastPlayedBand = 0;

            mediaPlayer.Ctlcontrols.currentPosition = colorBands[crnBand].BegTime;
            stopPressed = false;
            mediaPlayer.Ctlcontrols.play();
            oneSentencePlayMode = false;
            mediaPlayTimer.Enabled = true;
        }

        /// <summary>
        /// The flag makes a call that arrives while one is still running return at once. A tooltip
        /// with the band's text appears only for a band up to maxTranslatedNdx that differs from
        /// the last one under the pointer. lastTooltipBandNdx takes -1 off any band, so the tooltip
        /// for a band can show again after the pointer leaves it and comes back.
        /// </summary>
        private void picture_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (inPictureMouseMove)
                return;
            inPictureMouseMove = true;

            int idx = RetBandIndex(e.X, e.Y);

            //attention
            if ((idx != -1) && (idx <= maxTranslatedNdx))
                if (idx != lastTooltipBandNdx) //newly added Ver2.4
                {
                    // For a band taller than four tooltip font heights, the tooltip width is set
                    // to 80% of the band width. Example: a band 100 px wide gives 80.
                    if ((colorBands[idx].Y2 - colorBands[idx].Y1) > 4 * bandTooltip.Font.Height)
                    {
                        bandTooltip.Text = colorBands[idx].FarsiText;
                        bandTooltip.PreferedWidth = Convert.ToInt32((colorBands[idx].X2 - colorBands[idx].X1) * .8); //Ver2.4
                        // The y position is the band top moved into ctrl's coordinates: panel top
                        // minus the vertical offset plus Y1.
                        bandTooltip.Shw(panel.Left + e.X, panel.Top - displayedPicTop + colorBands[idx].Y1);
                    }
                    else //Ver2.4
                    {
                        bandTooltip.Text = colorBands[idx].FarsiText;
                        bandTooltip.Shw(panel.Left + e.X, panel.Top - displayedPicTop + colorBands[idx].Y1);
                    }
                }
            
            lastTooltipBandNdx = idx;
            inPictureMouseMove = false;
        }

        /// <summary>
        /// Returns the first band whose inclusive rectangle holds the point, so with overlapping
        /// bands the lower index wins; otherwise -1. colorBands must not be null.
        /// </summary>
        private int RetBandIndex(int x, int y)
        {
            for (int i = 0; i < colorBands.Count; i++)
                if ((x <= colorBands[i].X2) && (x >= colorBands[i].X1))
                    if ((y <= colorBands[i].Y2) && (y >= colorBands[i].Y1))
                        return i;
            return -1;
        }

        /// <summary>
        /// With a player present, the current band is scrolled to and drawn again, and the last
        /// tooltip index is cleared so the same band can show its tooltip again.
        /// </summary>
        private void bandTooltip_Disappeared()
        {
            //attention
            if (mediaPlayer != null)
            {
                MoveColorBand(crnBand);
                lastTooltipBandNdx = -1; //attention!
            }
        }

        /// <summary>
        /// Stores the text that picture_MouseMove shows in the tooltip for this band.
        /// </summary>
        public void SetTranslation(int bandNdx, string farsiStr)
        {
            SweetLibrary.ColorBandType cb = colorBands[bandNdx];
            cb.FarsiText = farsiStr;
            colorBands[bandNdx] = cb;
        }

        /// <summary>
        /// Both overloads replace a band's corners; this one sets ViewHight from the argument, and
        /// the other sets it to 0.
        /// </summary>
        private void SetPosition(int bandNdx, int x1, int y1, int x2, int y2, int viewHeight)
        {
            SweetLibrary.ColorBandType cb = this.colorBands[bandNdx];
            cb.X1 = x1;
            cb.X2 = x2;
            cb.Y1 = y1;
            cb.Y2 = y2;
            cb.ViewHight = viewHeight;
            this.colorBands[bandNdx] = cb;
        }

        private void SetPosition(int bandNdx, int x1, int y1, int x2, int y2)
        {
            SweetLibrary.ColorBandType cb = this.colorBands[bandNdx];
            cb.X1 = x1;
            cb.X2 = x2;
            cb.Y1 = y1;
            cb.Y2 = y2;
            cb.ViewHight = 0;
            this.colorBands[bandNdx] = cb;
        }

        /// <summary>
        /// A picture without bands and with a vertical scroll bar is narrowed to the panel width
        /// minus the bar width, and the strips follow that width.
        /// </summary>
        public void CorrectWidthAfterScale()
        {
            if ((colorBands == null) && this.panel.VerticalScroll.Visible)
            {
                picture.Width = this.panel.Width - verticalScrollWidth;
                if (topPicture != null)
                    topPicture.Width = picture.Width;
                if (bottomPicture != null)
                    bottomPicture.Width = picture.Width;
            }
        }

        /// <summary>
        /// Starts the one-shot band redraw, which draws the current band again 50 ms after a UI-cue
        /// change on the picture.
        /// </summary>
        private void picture_ChangeUICues(object sender, UICuesEventArgs e)
        {
            if ((colorBands != null) && (showBandTimer != null)) //attention
                showBandTimer.Enabled = true;
        }

        /// <summary>
        /// In add-note mode a click only adds a note and raises Clicked. Otherwise, with bands and
        /// sound, a click on a band scrolls to it and plays just that band. Clicked is raised after
        /// either path.
        /// </summary>
        private void picture_MouseClick(object sender, MouseEventArgs e)
        {
            if (noteMovement.AddNoteMode)
            {
                noteMovement.AddNote(panel, e.X, e.Y, false);
                if (Clicked != null)
                    Clicked();
                return;
            }

            if ((colorBands != null) && (colorBands.Count > 0))
                if (hasSound)
                {
                    int nnn = RetBandIndex(e.X, e.Y);
                    if ((nnn != -1) && (nnn <= colorBands.Count))
                    {
                        MoveColorBand(nnn);

                        crnBand = nnn;
                        mediaPlayer.Ctlcontrols.currentPosition = colorBands[crnBand].BegTime;
                        playEndPosition = colorBands[crnBand].EndTime;
                        oneSentencePlayMode = true;
                        mediaPlayTimer.Enabled = true;
                        mediaPlayer.Ctlcontrols.play();
                    }
                }

            if (Clicked != null)
                Clicked();
        }

        /// <summary>
        /// Multiplies the area, margins and picture dimensions by 1.28. Example: a width of 500
        /// becomes 640. Convert.ToInt16 rounds to nearest and throws OverflowException for results
        /// above 32767.
        /// </summary>
        private void ResizeVer3ToVer4()
        {
            pictureArea.left = System.Convert.ToInt16(1.28f * pictureArea.left);
            pictureArea.top = System.Convert.ToInt16(1.28f * pictureArea.top);
            pictureArea.width = System.Convert.ToInt16(1.28f * pictureArea.width);
            pictureArea.height = System.Convert.ToInt16(1.28f * pictureArea.height);

            panel.Height = pictureArea.height;

            leftMargin = System.Convert.ToInt16(1.28f * leftMargin);
            rightMargin = System.Convert.ToInt16(1.28f * rightMargin);

            // The width set here is replaced by the fixed display width in LoadPicture, so for the
            // picture only the height scaling survives.
            pictureBackgroundHeight = System.Convert.ToInt16(1.28f * this.pictureBackgroundHeight);
            pictureBackgroundWidth = System.Convert.ToInt16(1.28f * this.pictureBackgroundWidth);
        }

        /// <summary>
        /// Maps each band's corners from image pixels to displayed pixels with xFac and yFac, and
        /// keeps ViewHight as it is. Example: xFac = 0.65 turns X1 = 200 into 130.
        /// </summary>
        private void ResizeVer3ToVer4ColorBand()
        {
            SweetLibrary.RectArea area, viewHegRec = new SweetLibrary.RectArea();
            if (colorBands != null)
                for (int i = 0; i < colorBands.Count; i++)
                {
                    area.left = colorBands[i].X1;
                    area.top = colorBands[i].Y1;
                    area.width = colorBands[i].X2;
                    area.height = colorBands[i].Y2;
                    viewHegRec.height = colorBands[i].ViewHight;

                    area.left = System.Convert.ToInt32(this.xFac * area.left);
                    area.top = System.Convert.ToInt32(this.yFac * area.top);
                    area.width = System.Convert.ToInt32(this.xFac * area.width);
                    area.height = System.Convert.ToInt32(this.yFac * area.height);

                    SetPosition(i, area.left, area.top, area.width, area.height, viewHegRec.height);
                }
        }

        /// <summary>
        /// Places each note that is not deleted at its offset minus the scroll position, plus the
        /// area origin; notes outside the view, deleted notes and null entries are skipped or
        /// hidden.
        /// </summary>
        public void ShowNotes()
        {
            if (notes == null)
                return;

            for (int i = 0; i < notes.Count; i++)
                if (notes[i] != null)
                {
                    if (notes[i].Status != MyNote.NoteStatus.Deleted)
                    {
                        // When maximized, note offsets and the area are scaled by ResizeForm
                        // before clipping. A note is shown only if it falls strictly inside the
                        // visible area. panel.Parent is assumed to be a LessonDescription, so the
                        // cast throws otherwise.
                        if (((LessonDescription)panel.Parent).WindowState == System.Windows.Forms.FormWindowState.Maximized)
                        {
                            if ((ResizeForm.ScaleNonImageWidth(notes[i].XOfs) - panel.HorizontalScroll.Value > 0)
                                && (ResizeForm.ScaleNonImageWidth(notes[i].XOfs) - panel.HorizontalScroll.Value < ResizeForm.ScaleNonImageWidth(pictureArea.width))
                                && (ResizeForm.ScaleNonImageHeight(notes[i].YOfs) - panel.VerticalScroll.Value > 0)
                                && (ResizeForm.ScaleNonImageHeight(notes[i].YOfs) - panel.VerticalScroll.Value < ResizeForm.ScaleNonImageHeight(pictureArea.height))
                                )
                            {
                                notes[i].Left = ResizeForm.ScaleNonImageWidth(notes[i].XOfs) - panel.HorizontalScroll.Value + ResizeForm.ScaleNonImageWidth(pictureArea.left);
                                notes[i].Top = ResizeForm.ScaleNonImageHeight(notes[i].YOfs) - panel.VerticalScroll.Value + ResizeForm.ScaleNonImageHeight(pictureArea.top);
                                notes[i].ShowInCorrectWindowMode();
                            }
                            else
                                notes[i].Visible = false;
                        }
                        else
                            if ((notes[i].XOfs - panel.HorizontalScroll.Value > 0)
                            && (notes[i].XOfs - panel.HorizontalScroll.Value < pictureArea.width)
                            && (notes[i].YOfs - panel.VerticalScroll.Value > 0)
                            && (notes[i].YOfs - panel.VerticalScroll.Value < pictureArea.height)
                            )
                            {
                                // Example: XOfs = 300, horizontal scroll 100 and area left 50 give
                                // Left = 250; the note shows only if 0 < 200 < area width.
                                notes[i].Left = notes[i].XOfs - panel.HorizontalScroll.Value + pictureArea.left;
                                notes[i].Top = notes[i].YOfs - panel.VerticalScroll.Value + pictureArea.top;
                                notes[i].ShowInCorrectWindowMode();
                            }
                            else
                                notes[i].Visible = false;
                    }
                    else
                        notes[i].Visible = false;
                }
        }

        public void HideNotes()
        {
            if (notes == null)
                return;

            for (int i = 0; i < notes.Count; i++)
                if (notes[i] != null)
                    notes[i].Visible = false;
        }

        //Refs: 1) Visual C++ ver 2, p.p:819-829. 3) Windows & Messages, pp: 270->281
        public void ShowWithAnimationEffect(int originalTop, SweetLibrary.AnimationTypes animationType)
        {
            // The strips are hidden and stay hidden. The picture is hidden so that AnimateWindow
            // can show it with the chosen effect; a type not listed keeps flags 0 and a duration
            // of 1000 ms.
            if (this.bottomPicture != null)
                this.bottomPicture.Visible = false;
            if (this.topPicture != null)
                this.topPicture.Visible = false;

            panel.Top = originalTop;

            Picture.Visible = false;
            int flags = 0; // Roll left to right
            int duration = 1000;
            switch (animationType)
            {
                case SweetLibrary.AnimationTypes.SlideRightToLeft:
                    flags = 0x00040001; //AW_SLIDE + AW_HOR_POSITIVE
                    break;
                case SweetLibrary.AnimationTypes.SlideBottomToTop:
                    flags = 0x00040002; //AW_SLIDE + AW_HOR_NEGATIVE 
                    break;
                case SweetLibrary.AnimationTypes.CollapseLeftToRight:
                    flags = 0x00040004; //AW_SLIDE + AW_VER_POSITIVE
                    break;
                case SweetLibrary.AnimationTypes.CollapseBottomToTop:
                    flags = 0x00040008; //AW_SLIDE + AW_VER_NEGATIVE
                    break;
                case SweetLibrary.AnimationTypes.RollRightToLeft:
                    flags = 0x00080000; // AW_BLEND
                    duration = 2000;
                    break;
                case SweetLibrary.AnimationTypes.CenterFadedIn:
                    flags = 0x00000010; // AW_CENTER
                    break;
            }

            // AW_ACTIVATE is always added to the chosen flags.
            SweetLibrary.AnimateWindow(Picture.Handle, duration, ((int)SweetLibrary.AnimFlags.AW_ACTIVATE | flags));
            Picture.Visible = true;
        }

        /// <summary>
        /// Slides the panel down from windowTop in 15 px steps about 10 ms apart, then snaps it to
        /// originalTop. Example: from 0 to 100 it passes 15, 30 … 90 and then 100. This method has
        /// no reentry guard.
        /// </summary>
        public void ShowWithEffectTopToBottom(int originalTop, int windowTop)
        {
            if (this.bottomPicture != null)
                this.bottomPicture.Visible = false;
            if (this.topPicture != null)
                this.topPicture.Visible = false;

            this.panel.BringToFront(); //attention
            this.panel.Top = windowTop;
            panel.Visible = true;
            panel.Refresh();
            while (panel.Top + visualEffectOfs < originalTop)
            {
                panel.Top = panel.Top + visualEffectOfs;
                SweetLibrary.DelayWithDoEvents(10);
            }
            this.panel.Top = originalTop;
            // This also shows the strips, which were hidden at the start.
            Visible = true;
        }

        bool inShowWithEffectBottonToTop;
        /// <summary>
        /// Slides the panel up from windowHeight in 15 px steps; the flag makes a second call while
        /// one is still running return at once.
        /// </summary>
        public void ShowWithEffectBottonToTop(int originalTop, int windowHeight)
        {
            if (inShowWithEffectBottonToTop)
                return;

            inShowWithEffectBottonToTop = true;

            if (this.bottomPicture != null)
                this.bottomPicture.Visible = false;
            if (this.topPicture != null)
                this.topPicture.Visible = false;

            this.panel.BringToFront();
            panel.Top = windowHeight;
            panel.Visible = true;
            panel.Refresh();
            while (panel.Top - visualEffectOfs > originalTop)
            {
                panel.Top = panel.Top - visualEffectOfs;
                SweetLibrary.DelayWithDoEvents(10);
                // If a hide starts during the delay, this slide stops where it is and clears its
                // own flag, so the hide takes over.
                if (inHideWithEffectTopToBottom)
                {
                    inShowWithEffectBottonToTop = false;
                    return;
                }
            }
            this.panel.Top = originalTop;
            Visible = true;
            inShowWithEffectBottonToTop = false;
        }

        bool inHideWithEffectTopToBottom;
        /// <summary>
        /// Slides the panel down in 15 px steps until it is near windowHeight, then hides it and
        /// the strips. A show that starts during the delay stops this loop early, and the panel
        /// stays visible.
        /// </summary>
        public void HideWithEffectTopToBottom(int originalTop, int windowHeight)
        {
            if (inHideWithEffectTopToBottom)
                return;

            inHideWithEffectTopToBottom = true;

            if (this.bottomPicture != null)
                this.bottomPicture.Visible = false;
            if (this.topPicture != null)
                this.topPicture.Visible = false;
            while (panel.Top + visualEffectOfs < windowHeight)
            {
                panel.Top = panel.Top + visualEffectOfs;
                SweetLibrary.DelayWithDoEvents(10);
                if (inShowWithEffectBottonToTop)
                {
                    inHideWithEffectTopToBottom = false;
                    return;
                }
            }
            Visible = false;
            inHideWithEffectTopToBottom = false;
        }
    }
}
