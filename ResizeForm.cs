/*
 * Records the unscaled position and size of form controls and of named areas, then rescales them
 * to fit the current screen and can put them back. CalculateResizeFactors has to run first: it
 * sets the static per-axis and image factors that every scaling method reads, and those factors
 * stay at 1 until it runs. SaveNormal walks the control tree and stores each control's geometry
 * under its Name, choosing a scale type from the control's class name and Tag. ScaleScreen then
 * applies the factors to the stored controls, and NormalScreen writes the stored geometry back.
 * Areas without a control are stored by name and scaled by the caller through ScaleArea. The
 * factors are shared by all instances, while each instance keeps its own dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SweetLibrary;
using static Fennoro.SweetLibrary;

namespace Fennoro
{
    public class ResizeForm
    {
        const int notFound = -1;
        /// <summary>
        /// Upper limit returned by the integer scaling methods when a scaled length would reach the
        /// Int16 range limit of 32767.
        /// </summary>
        const int maxInt = Int16.MaxValue;
        /// <summary>
        /// Set to the smaller of xFactor and yFactor, so a picture scaled by it fits within both
        /// scaled axes and keeps its aspect. All three factors are static, so
        /// CalculateResizeFactors changes the scaling for every instance.
        /// </summary>
        static double imageScaleFactor = 1;
        private static double xFactor = 1;
        private static double yFactor = 1;
        /// <summary>
        /// How a saved area scales (ScaleArea, ScaleScreen). Ctrl scales like an Image control
        /// (size by the image factor, position per axis); RectArea and ActualPos, areas given in
        /// form coordinates, scale per axis like NonImage; Resize and NonCtrl1To1, places inside a
        /// picture, scale position and size by the image factor like BandImage, keeping the
        /// aspect; ViaLeftTop scales the top-left and bottom-right corners per axis, so areas that
        /// touch keep touching; NonControl, a note whose unscaled place is saved, moves like
        /// Position.
        /// </summary>
        public enum ControlPositionType { Image, NonImage, BandImage, BandNonImage, Position, FlashObject,
            Resize, ActualPos, NonControl, Ctrl, NonCtrl1To1, RectArea, ViaLeftTop };
        public const float ver3ToVer4Factor = 1.28f;
        /// <summary>
        /// Holds the baseline rectangle of one entry and how it scales; Ctl is null for areas added
        /// by name. Because this is a struct, a value read from the dictionary is a copy, so a
        /// change is kept only after it is written back under its key, as the Update methods do.
        /// </summary>
        private struct ControlPosition
        {
            public int Left;
            public int Top;
            public int Width;
            public int Height;
            public ControlPositionType Type;
            public Control Ctl;
        };

        private bool readyForResize;

        public bool ReadyForResize
        {
            get { return readyForResize; }
            set { readyForResize = value; }
        }

        /// <summary>
        /// Keyed by control Name for controls and by the caller's string for areas, so both share
        /// one key space. Each Add or Save keeps the first entry under a name and ignores later
        /// ones. The values are unscaled baselines that ScaleScreen and NormalScreen read.
        /// </summary>
        private Dictionary<string, ControlPosition> ctlPositionInfo = new Dictionary<string, ControlPosition>();

        public ResizeForm()
        {

        }

        /// <summary>
        /// Derives the per-axis factors by dividing the screen size by fixed reference sizes,
        /// rounding each to two decimals with Decimal.Round, which rounds a midpoint to even.
        /// Example: a width of 1920 gives 1920/1018 = 1.886, which becomes 1.89. A height of 1080
        /// gives 1080/706 = 1.530, which becomes 1.53.
        /// </summary>
        public static void CalculateResizeFactors(Control ctl)
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // Replaces the primary-screen working area read on the line above, so the width comes
            // from the screen that shows ctl.
            workingArea = Screen.GetWorkingArea(ctl);
            // The height is then taken from the full bounds of the primary screen, not from a
            // working area, so taskbar space counts.
            workingArea.Height = Screen.PrimaryScreen.Bounds.Height;

            int screenWidthDPI = 1018;
            int screenHeightDPI = 706;
            xFactor = Convert.ToDouble(workingArea.Width) / screenWidthDPI;
            xFactor = Convert.ToDouble(Decimal.Round(Convert.ToDecimal(xFactor), 2));
            yFactor = Convert.ToDouble(workingArea.Height) / screenHeightDPI;
            yFactor = Convert.ToDouble(Decimal.Round(Convert.ToDecimal(yFactor), 2));
            // Picks the smaller factor. With 1.89 and 1.53 the image factor is 1.53, so images
            // grow by the same amount on both axes.
            imageScaleFactor = (xFactor <= yFactor) ? imageScaleFactor = xFactor : imageScaleFactor = yFactor;

        }

        /// <summary>
        /// Stores a caller-named area with no control, so ScaleScreen and NormalScreen skip it. The
        /// caller reads it back with NonControlInfo and scales it with ScaleArea. If the name is
        /// already present, the call does nothing.
        /// </summary>
        public void AddNonControlInfo(string name, RectArea area, ControlPositionType type)
        {
            if (!ctlPositionInfo.ContainsKey(name))
            {
                ControlPosition tempPosition;
                tempPosition.Height = area.height;
                tempPosition.Width = area.width;
                tempPosition.Left = area.left;
                tempPosition.Top = area.top;
                tempPosition.Type = type;
                tempPosition.Ctl = null;

                ctlPositionInfo.Add(name, tempPosition);
            }
        }

        /// <summary>
        /// Defaults to NonImage, so the area scales separately on each axis.
        /// </summary>
        public void AddNonControlInfo(string name, SweetLibrary.RectArea area)
        {
            AddNonControlInfo(name, area, ControlPositionType.NonImage);
        }
        /// <summary>
        /// Takes the control's current geometry as its baseline, so call it while the control is at
        /// its normal size. A null control is ignored, and a name already present keeps its first
        /// entry.
        /// </summary>
        public void AddControlInfo(Control ctl, ControlPositionType type)
        {
            if (ctl == null) return;
            if (!ctlPositionInfo.ContainsKey(ctl.Name))
            {
                ControlPosition tempPosition;
                tempPosition.Height = ctl.Height;
                tempPosition.Width = ctl.Width;
                tempPosition.Left = ctl.Left;
                tempPosition.Top = ctl.Top;
                tempPosition.Type = type;
                tempPosition.Ctl = ctl;

                ctlPositionInfo.Add(ctl.Name, tempPosition);
            }
        }

        /// <summary>
        /// Replaces only the rectangle and keeps the stored Type and Ctl. An unknown name does
        /// nothing.
        /// </summary>
        public void UpdateNonControlInfo(string name, RectArea area)
        {
            if (ctlPositionInfo.ContainsKey(name))
            {
                ControlPosition tempPosition = ctlPositionInfo[name];
                tempPosition.Height = area.height;
                tempPosition.Width = area.width;
                tempPosition.Left = area.left;
                tempPosition.Top = area.top;

                ctlPositionInfo[name] = tempPosition;
            }
        }


        /// <summary>
        /// Removing a name that is not stored has no effect.
        /// </summary>
        public void DeleteNonControlInfo(string name)
        {
            ControlPosition tempPosition;
            if (ctlPositionInfo.TryGetValue(name, out tempPosition))
            {
                ctlPositionInfo.Remove(name);
            }
        }

        /// <summary>
        /// Returns the stored unscaled rectangle. A missing name gives an all-zero area, which a
        /// caller cannot tell apart from a stored empty area at the origin.
        /// </summary>
        public SweetLibrary.RectArea NonControlInfo(string name)
        {
            ControlPosition tempPosition;
            RectArea tempArea;
            if (ctlPositionInfo.TryGetValue(name, out tempPosition))
            {
                tempArea.left = tempPosition.Left;
                tempArea.top = tempPosition.Top;
                tempArea.height = tempPosition.Height;
                tempArea.width = tempPosition.Width;
            }
            else
            {
                tempArea.left = 0;
                tempArea.top = 0;
                tempArea.height = 0;
                tempArea.width = 0;
            }
            return tempArea;
        }

        /// <summary>
        /// Returns a scaled copy and leaves the dictionary unchanged. Sizes use the image factor or
        /// the axis factors depending on type.
        /// </summary>
        public SweetLibrary.RectArea ScaleArea(RectArea area, ControlPositionType type)
        {
            RectArea tempArea;
            tempArea.left = 0;
            tempArea.top = 0;
            tempArea.width = 0;
            tempArea.height = 0;

            // Position, FlashObject and NonControl have no case here, so for them the result stays
            // all zero.
            switch (type)
            {
                case ControlPositionType.Image:
                case ControlPositionType.Ctrl:
                    tempArea.height = ScaleImage(area.height);
                    tempArea.width = ScaleImage(area.width);
                    tempArea.left = ScaleNonImageWidth(area.left);
                    tempArea.top = ScaleNonImageHeight(area.top);
                    break;
                case ControlPositionType.NonImage:
                case ControlPositionType.BandNonImage:
                case ControlPositionType.RectArea:
                case ControlPositionType.ActualPos:
                    tempArea.height = ScaleNonImageHeight(area.height);
                    tempArea.width = ScaleNonImageWidth(area.width);
                    tempArea.left = ScaleNonImageWidth(area.left);
                    tempArea.top = ScaleNonImageHeight(area.top);
                    break;
                case ControlPositionType.BandImage:
                case ControlPositionType.Resize:
                case ControlPositionType.NonCtrl1To1:
                    tempArea.height = ScaleImage(area.height);
                    tempArea.width = ScaleImage(area.width);
                    tempArea.left = ScaleImage(area.left);
                    tempArea.top = ScaleImage(area.top);
                    break;
                // Example with xFactor 1.5, left 10 and width 15: left becomes 15 and the right
                // edge, 25, becomes 37.5, which rounds to 38. The width is then 23, where scaling
                // 15 directly would give 22. Any area that starts at 25 also lands at 38, so the
                // two areas still meet.
                case ControlPositionType.ViaLeftTop:
                    tempArea.left = ScaleNonImageWidth(area.left);
                    tempArea.top = ScaleNonImageHeight(area.top);
                    tempArea.width = ScaleNonImageWidth(area.left + area.width) - tempArea.left;
                    tempArea.height = ScaleNonImageHeight(area.top + area.height) - tempArea.top;
                    break;
            }
            return tempArea;
        }

        /// <summary>
        /// Defaults to per-axis scaling, the same as NonImage.
        /// </summary>
        public SweetLibrary.RectArea ScaleArea(SweetLibrary.RectArea area)
        {
            return ScaleArea(area, ControlPositionType.NonImage);
        }

        /// <summary>
        /// Saves only the direct children of form, with no recursion. It matches on the exact
        /// runtime class name, so a subclass with another name is not saved. The Tag cast needs Tag
        /// to be a string or null.
        /// </summary>
        public void SaveNormalOld(Control form)
        {
            ControlPosition tempPosition;
            // Resize when coming from old form
            foreach (Control ctl in form.Controls)
            {
                if (!ctlPositionInfo.ContainsKey(ctl.Name))
                {
                    switch (ctl.GetType().Name)
                    {
                        case "PictureBox":
                        case "AxWindowsMediaPlayer":
                        case "Button":
                        case "MyButton":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            // Pictures, players and buttons default to Image scaling unless their
                            // Tag asks for per-axis scaling.
                            if ((string)ctl.Tag == "NonImageScaleBehavior") tempPosition.Type = ControlPositionType.NonImage;
                            else tempPosition.Type = ControlPositionType.Image;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;

                        case "Panel":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            // Panels work the other way round: per-axis by default, and Image only
                            // when tagged.
                            if ((string)ctl.Tag == "ImageScaleBehavior") tempPosition.Type = ControlPositionType.Image;
                            else tempPosition.Type = ControlPositionType.NonImage;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;
                        case "TextBox":
                        case "Label":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            tempPosition.Type = ControlPositionType.NonImage;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Saves the baselines of all named descendants of ctrl, but not ctrl itself.
        /// </summary>
        public void SaveNormal(Control ctrl)
        {
            AdjustPositionsOnScreenDpi(ctrl);
            if (ctrl.Controls.Count == 0) return;

            ControlPosition tempPosition;
            foreach (Control ctl in ctrl.Controls)
            {
                // An unnamed control is skipped together with all its children, because the
                // recursion below is never reached for it.
                if (ctl.Name == "") continue;
                // Recurses into every named child except a note, so controls inside a note are
                // never saved. The recursion comes before the ContainsKey check, so the children
                // of an already stored container are still walked.
                if (ctl.GetType().Name != "MyNote") SaveNormal(ctl);
                // Names are global across nesting levels, so when two nested controls share a
                // name, only the first one reached is tracked.
                if (!ctlPositionInfo.ContainsKey(ctl.Name))
                {
                    switch (ctl.GetType().Name)
                    {
                        // Flash controls are saved without any Tag check; ScaleScreen fits their
                        // width to their scaled height.
                        case "AxShockwaveFlash":
                        case "MyFlashObject":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            tempPosition.Type = ControlPositionType.FlashObject;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;
                        case "PictureBox":
                        case "MyPictureBox":
                        case "AxWindowsMediaPlayer":
                        case "Button":
                        case "MyButton":
                        case "MyTracker":
                        case "MyVerticalTracker":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            if ((string)ctl.Tag == "NonImageScaleBehavior") tempPosition.Type = ControlPositionType.NonImage;
                            else tempPosition.Type = ControlPositionType.Image;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;
                        case "Chart":
                        case "Panel":
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            if ((string)ctl.Tag == "ImageScaleBehavior") tempPosition.Type = ControlPositionType.Image;
                            else tempPosition.Type = ControlPositionType.NonImage;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;
                        case "TextBox":
                        case "Label":
                            // A NoScale box or label is left out of the dictionary, so neither
                            // ScaleScreen nor NormalScreen moves it.
                            if ((string)ctl.Tag == "NoScale")
                            {
                                break;
                            }
                            tempPosition.Height = ctl.Height;
                            tempPosition.Width = ctl.Width;
                            tempPosition.Left = ctl.Left;
                            tempPosition.Top = ctl.Top;
                            tempPosition.Type = ControlPositionType.NonImage;
                            tempPosition.Ctl = ctl;
                            ctlPositionInfo.Add(ctl.Name, tempPosition);
                            break;
                        // A note is saved as Position, so ScaleScreen moves it but never resizes
                        // it.
                        case "MyNote":
                            if ((string)ctl.Tag != "NoScale")
                            {
                                tempPosition.Height = ctl.Height;
                                tempPosition.Width = ctl.Width;
                                tempPosition.Left = ctl.Left;
                                tempPosition.Top = ctl.Top;
                                tempPosition.Type = ControlPositionType.Position;
                                tempPosition.Ctl = ctl;
                                ctlPositionInfo.Add(ctl.Name, tempPosition);
                            }
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Overwrites the baselines of stored controls with their current geometry, recursing into
        /// every child, including unnamed ones and notes. If this runs while the controls are
        /// scaled, the scaled values become the baseline, and the next ScaleScreen scales them
        /// again.
        /// </summary>
        public void UpdateNormal(Control ctrl)
        {
            if (ctrl.Controls.Count == 0) return;

            ControlPosition tempPosition;
            foreach (Control ctl in ctrl.Controls)
            {
                UpdateNormal(ctl);
                // Lookup is by name only, so any control whose Name matches a stored key sets that
                // entry's rectangle, while Ctl keeps its original reference.
                if (ctlPositionInfo.ContainsKey(ctl.Name))
                {
                    tempPosition = ctlPositionInfo[ctl.Name];
                    tempPosition.Height = ctl.Height;
                    tempPosition.Width = ctl.Width;
                    tempPosition.Left = ctl.Left;
                    tempPosition.Top = ctl.Top;
                    ctlPositionInfo[ctl.Name] = tempPosition;
                }
            }
        }

        /// <summary>
        /// Refreshes one control's baseline without walking its children. A control that is not
        /// stored is ignored.
        /// </summary>
        public void UpdateNormalOneControl(Control ctl)
        {
            if (ctlPositionInfo.ContainsKey(ctl.Name))
            {
                ControlPosition tempPosition = ctlPositionInfo[ctl.Name];
                tempPosition.Height = ctl.Height;
                tempPosition.Width = ctl.Width;
                tempPosition.Left = ctl.Left;
                tempPosition.Top = ctl.Top;
                ctlPositionInfo[ctl.Name] = tempPosition;
            }
        }

        /// <summary>
        /// Only entries with a control are touched, and only the Image, NonImage, Position, NonControl and
        /// FlashObject types. Band entries and entries added through AddNonControlInfo are left to
        /// the caller through ScaleArea.
        /// </summary>
        public void ScaleScreen(Control form)
        {
            int oldFlashHeight;
            // Reads the stored baselines rather than the controls' current values, so for every
            // type except FlashObject, repeated calls with the same factors give the same layout.
            foreach (KeyValuePair<string, ControlPosition> posKeyValue in ctlPositionInfo)
            {
                if (posKeyValue.Value.Ctl != null)
                {
                    switch (posKeyValue.Value.Type)
                    {
                        case ControlPositionType.Image:
                            posKeyValue.Value.Ctl.Height = ScaleImage(posKeyValue.Value.Height);
                            posKeyValue.Value.Ctl.Width = ScaleImage(posKeyValue.Value.Width);
                            posKeyValue.Value.Ctl.Left = ScaleNonImageWidth(posKeyValue.Value.Left);
                            posKeyValue.Value.Ctl.Top = ScaleNonImageHeight(posKeyValue.Value.Top);
                            break;
                        case ControlPositionType.NonImage:
                            posKeyValue.Value.Ctl.Height = ScaleNonImageHeight(posKeyValue.Value.Height);
                            posKeyValue.Value.Ctl.Width = ScaleNonImageWidth(posKeyValue.Value.Width);
                            posKeyValue.Value.Ctl.Left = ScaleNonImageWidth(posKeyValue.Value.Left);
                            posKeyValue.Value.Ctl.Top = ScaleNonImageHeight(posKeyValue.Value.Top);
                            break;
                        case ControlPositionType.Position:
                        case ControlPositionType.NonControl:
                            posKeyValue.Value.Ctl.Left = ScaleNonImageWidth(posKeyValue.Value.Left);
                            posKeyValue.Value.Ctl.Top = ScaleNonImageHeight(posKeyValue.Value.Top);
                            break;
                        case ControlPositionType.FlashObject:
                            // Example: a stored height of 200 with an image factor of 1.5 gives a
                            // height of 300. A current width of 400 then becomes 400 × 300 / 200 =
                            // 600. The width uses the control's current width, not the stored one.
                            // A stored height of 0 makes the decimal division throw
                            // DivideByZeroException.
                            oldFlashHeight = posKeyValue.Value.Height;
                            posKeyValue.Value.Ctl.Height = ScaleImage(posKeyValue.Value.Height);
                            posKeyValue.Value.Ctl.Width = Convert.ToInt32(Math.Round(posKeyValue.Value.Ctl.Width * (decimal)posKeyValue.Value.Ctl.Height / oldFlashHeight, 0));
                            posKeyValue.Value.Ctl.Left = ScaleNonImageWidth(posKeyValue.Value.Left);
                            posKeyValue.Value.Ctl.Top = ScaleNonImageHeight(posKeyValue.Value.Top);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the stored baseline back to every entry that has a control, whatever its type,
        /// including notes whose size ScaleScreen never changed.
        /// </summary>
        public void NormalScreen(Control form)
        {
            foreach (KeyValuePair<string, ControlPosition> posKeyValue in ctlPositionInfo)
            {
                if (posKeyValue.Value.Ctl != null)
                {
                    posKeyValue.Value.Ctl.Height = posKeyValue.Value.Height;
                    posKeyValue.Value.Ctl.Width = posKeyValue.Value.Width;
                    posKeyValue.Value.Ctl.Top = posKeyValue.Value.Top;
                    posKeyValue.Value.Ctl.Left = posKeyValue.Value.Left;
                }
            }
        }

        /// <summary>
        /// Multiplies by xFactor and rounds to the nearest whole number, with a midpoint going to
        /// even. With a factor of 1.89, 10 becomes 18.9 and then 19. A product of 32767 or more
        /// returns maxInt. The check is only on the upper side, so a product below -32768 makes
        /// Convert.ToInt16 throw OverflowException.
        /// </summary>
        public static int ScaleNonImageWidth(int lenghtInPixel)
        {
            if ((lenghtInPixel * xFactor) < Int16.MaxValue)
            {
                return Convert.ToInt16(lenghtInPixel * xFactor);
            }
            else
                return maxInt;
        }
        /// <summary>
        /// The same rounding and limit as the width method, using yFactor.
        /// </summary>
        public static int ScaleNonImageHeight(int lenghtInPixel)
        {
            if ((lenghtInPixel * yFactor) < Int16.MaxValue)
            {
                return Convert.ToInt16(lenghtInPixel * yFactor);
            }
            else
                return maxInt;
        }
        /// <summary>
        /// Uses the image factor for both axes. With a factor of 1.53, a length of 200 gives 306.
        /// </summary>
        public static int ScaleImage(int lenghtInPixel)
        {
            if ((lenghtInPixel * imageScaleFactor) < Int16.MaxValue)
            {
                return Convert.ToInt16(lenghtInPixel * imageScaleFactor);
            }
            else
                return maxInt;
        }
        /// <summary>
        /// Returns the unrounded product, so fractional sizes survive. It is capped at 32767 like
        /// the integer version.
        /// </summary>
        public static double ScaleImage(double lenghtInPixel)
        {
            if ((lenghtInPixel * imageScaleFactor) < Int16.MaxValue)
            {
                return (lenghtInPixel * imageScaleFactor);
            }
            else
                return Int16.MaxValue; ;
        }

        /// <summary>
        /// Divides by the axis factor to map a scaled length back. With 1.89, 19 gives 10.05 and
        /// then 10. There is no cap here, so a result outside the Int16 range makes Convert.ToInt16
        /// throw OverflowException.
        /// </summary>
        public static int ReverseScaleNonImageWidth(int lenghtInPixel)
        {
            return Convert.ToInt16(lenghtInPixel / xFactor);
        }
        public static int ReverseScaleNonImageHeight(int lenghtInPixel)
        {
            return Convert.ToInt16(lenghtInPixel / yFactor);
        }

        public void AdjustPositionsOnScreenDpi(Control ctrl)
        {
            if (ctrl.Controls.Count == 0) return;

            foreach (Control ctl in ctrl.Controls)
            {
                if (ctl.Name == "") continue;
                switch (ctl.GetType().Name)
                {
                    case "PictureBox":
                    case "MyPictureBox":
                    case "AxWindowsMediaPlayer":
                    case "Button":
                    case "MyButton":
                    case "MyTracker":
                    case "MyVerticalTracker":
                    case "Chart":
                    case "Panel":
                    case "MyNote":
                    case "MyTextBox":
                    case "MyLabel":
                    case "TextBox":
                    case "Label":
                        break;
                }
            }
        }

    }
}
