/*
 * A Reading form built on the Pronunciation form, hiding the player toolbox once the designer
 * runs.
 */
using System.Windows.Forms;
using AxWMPLib;

namespace Fennoro {
    public partial class Reading : Pronunciation {
        public Reading() {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            playerToolbox.Visible = false;
        }
    }
}
