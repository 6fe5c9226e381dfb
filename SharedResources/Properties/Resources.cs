using System.Drawing;

namespace SharedResources.Properties
{
    /// <summary>
    /// The images the designer code takes from the shared resources, each loaded by name from
    /// SweetResources (null when the file is missing).
    /// </summary>
    internal static class Resources
    {
        internal static Image listen4imgback
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("listen4imgback.jpg"); }
        }

        internal static Image CheckMark
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("CheckMark.png"); }
        }

        internal static Image ListenSpeakerbtnnorm
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("ListenSpeakerBtnNorm.jpg"); }
        }

        internal static Image wp
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("wp.jpg"); }
        }

        internal static Image wordpowertitle
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("wordpowertitle.jpg"); }
        }
    }
}
