using System.Drawing;

namespace SweetBaseForms.Properties
{
    /// <summary>
    /// The images LearningPart's designer code takes from the base forms' resources, each loaded
    /// by name from SweetResources (null when the file is missing).
    /// </summary>
    internal static class Resources
    {
        internal static Image LESSONBTNNORM
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("LessonBtnnorm.jpg"); }
        }

        internal static Image PRACTICETITLE
        {
            get { return global::Fennoro.SharedResources.LoadImageFromResourceFile("PRACTICETITLE.jpg"); }
        }
    }
}
