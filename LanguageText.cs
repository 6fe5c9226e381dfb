/*
 * Holds one piece of language text: a MyLabel, dialog and dependency numbers, begin and end times,
 * Farsi text, and state flags.
 */
using System.Windows.Forms;

using AxWMPLib;
using WMPLib;

namespace Fennoro
{
    public struct LanguageText
    {
        public MyLabel label;
        public int dependNo;
        public int dialogNo;
        public double begTime;
        public double endTime;
        public string farsiText;
        public bool clicked;
        public bool Visible;
        public bool AlreadyPlayed;
        public bool IsUserDoneCorrectly;

        public LanguageText(bool withTooltip, int maxTooltipWidth)
        {
            // The tooltip choice and width limit go only to the MyLabel constructor; numbers and
            // times start at zero.
            this.label = new MyLabel(withTooltip, maxTooltipWidth);
            this.dialogNo = 0;
            this.dependNo = 0;
            this.begTime = 0;
            this.endTime = 0;
            this.farsiText = "";
            this.clicked = false;
            this.AlreadyPlayed = false;
            this.Visible = false;
            // Unlike the other flags, this one starts true.
            this.IsUserDoneCorrectly = true;
        }
    }
}
