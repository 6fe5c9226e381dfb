using System;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// An answer option of the reading practices; Index tells the click handler which one it is.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
        private int index;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
