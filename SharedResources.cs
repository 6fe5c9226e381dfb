using System;
using System.Drawing;
using System.IO;

namespace Fennoro
{
    /// <summary>
    /// The images the screens load by name from the program's SweetResources folder.
    /// </summary>
    public class SharedResources
    {
        //==============================
        /// <summary>
        /// The image in SweetResources whose file name matches, whatever its case; null when there
        /// is none.
        /// </summary>
        public static Image LoadImageFromResourceFile(string fileName)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SweetResources");

            if (!Directory.Exists(folder))
            {
                return null;
            }

            foreach (string path in Directory.GetFiles(folder))
            {
                if (string.Compare(Path.GetFileName(path), fileName, true) == 0)
                {
                    return Image.FromFile(path);
                }
            }

            return null;
        }
    }
}
