using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Image button of the lesson screens (unit, lesson, part and practice buttons). It shows
    /// NormalImageFileName, and ClickImageFileName while pressed or while latched by
    /// ShowAlwaysClicked. Images load by name from SharedResources, or from avDataPath when
    /// IsImageFromAVPath. A missing image leaves the shown one unchanged.
    /// </summary>
    public class MyPictureBox : PictureBox
    {
        // One loaded Image per name (or per full path for level data images); null is kept too,
        // so a missing file is looked up once.
        private static Dictionary<string, Image> loadedImages = new Dictionary<string, Image>();

        private byte index;
        private bool alwaysClicked;
        private bool isImageFromAVPath;
        private string normalImageFileName = "";
        private string clickImageFileName = "";

        public byte Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// True while the button is latched in its clicked image (ShowAlwaysClicked); ShowNormal
        /// releases it.
        /// </summary>
        public bool AlwaysClicked
        {
            get { return alwaysClicked; }
            set { alwaysClicked = value; }
        }

        public bool IsImageFromAVPath
        {
            get { return isImageFromAVPath; }
            set { isImageFromAVPath = value; }
        }

        /// <summary>
        /// Setting the name shows the image at once unless the button is latched.
        /// </summary>
        public string NormalImageFileName
        {
            get { return normalImageFileName; }
            set
            {
                normalImageFileName = value;
                if (!alwaysClicked)
                    ShowImage(normalImageFileName);
            }
        }

        public string ClickImageFileName
        {
            get { return clickImageFileName; }
            set { clickImageFileName = value; }
        }

        public void ShowNormal()
        {
            alwaysClicked = false;
            ShowImage(normalImageFileName);
        }

        public void ShowAlwaysClicked()
        {
            alwaysClicked = true;
            ShowImage(clickImageFileName);
        }

        //==============================================================================

        protected void ShowImage(string fileName)
        {
            Image image = LoadImage(fileName, isImageFromAVPath);
            if (image != null)
                SetShownImage(image);
        }

        /// <summary>
        /// MyPictureBox shows its state in Image (callers set SizeMode); MyButton in BackgroundImage.
        /// </summary>
        protected virtual void SetShownImage(Image image)
        {
            this.Image = image;
        }

        /// <summary>
        /// The image after the mouse button is released over the control.
        /// </summary>
        protected virtual void ShowReleased(MouseEventArgs e)
        {
            ShowImage(normalImageFileName);
        }

        protected static Image LoadImage(string fileName, bool fromAVPath)
        {
            if (fileName == null || fileName.Trim() == "")
                return null;
            string key = fromAVPath ? SweetLibrary.avDataPath + fileName : fileName;
            Image image;
            if (loadedImages.TryGetValue(key, out image))
                return image;
            try
            {
                if (fromAVPath)
                {
                    // Image.FromFile does not follow MONO_IOMAP, so the separators are mended here.
                    string path = key.Replace('\\', Path.DirectorySeparatorChar);
                    if (File.Exists(path))
                        image = Image.FromFile(path);
                }
                else
                    image = SharedResources.LoadImageFromResourceFile(fileName);
            }
            catch (Exception)
            {
                image = null;
            }
            loadedImages[key] = image;
            return image;
        }

        //==============================================================================

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!alwaysClicked)
                ShowImage(clickImageFileName);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Click is raised before MouseUp, so a click handler that latched the button
            // (ShowAlwaysClicked) keeps its clicked image.
            if (!alwaysClicked)
                ShowReleased(e);
            base.OnMouseUp(e);
        }
    }
}
