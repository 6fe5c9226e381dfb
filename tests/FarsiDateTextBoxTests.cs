using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace Fennoro.Tests
{
    public class FarsiDateTextBoxTests
    {
        [Fact]
        public void DateTextJoinsYearMonthAndDay()
        {
            var box = new FarsiDateTextBox();
            ((TextBox)box.Controls["year"]).Text = "1399";
            ((TextBox)box.Controls["month"]).Text = "1";
            ((TextBox)box.Controls["day"]).Text = "5";
            Assert.Equal("1399/1/5", box.ToString());
        }
    }
}
