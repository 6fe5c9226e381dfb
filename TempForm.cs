using System;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Placeholder that UnitList opens for a kind of lesson part it has no form for.
    /// </summary>
    public class TempForm : Form
    {
        public TempForm()
        {
            this.Name = "TempForm";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
