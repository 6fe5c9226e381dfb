/*
 * Provides a date entry control made of three borderless text boxes for a Persian-calendar year,
 * month and day, separated by "/" labels. Every keystroke in a field passes through CheckChar, and
 * every text change passes through CheckForDigit, which clears the field if its text does not
 * parse. When focus leaves the whole control, the Leave handler runs IsCorrectYearMonthDay, which
 * sets isValidDate and tints failing fields pink. Only if that succeeds does it convert the three
 * fields through PersianCalendar into Date. Callers read IsValidDate and Date after that Leave has
 * run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class FarsiDateTextBox : UserControl
    {
        public DateTime Date
        {
            // Setting Date does not update the year, month and day fields.
            set
            {
                date=value;
            }
            get
            {
                return date;
            }
        }

        /// <summary>
        /// Read only during validation, so a new value takes effect at the next Leave.
        /// </summary>
        public short MinimumYear
        {
            set
            {
                minimumYear = value;
            }
            get
            {
                return minimumYear;
            }
        }

        /// <summary>
        /// False until the first Leave, and after that it reflects only the most recent validation.
        /// </summary>
        public bool IsValidDate
        {
            get
            {
                return isValidDate;
            }
        }

        /// <summary>
        /// Shared by the leap-year test for month 12 and the final conversion to a Gregorian
        /// DateTime.
        /// </summary>
        PersianCalendar persianCalen = new PersianCalendar();
        /// <summary>
        /// Years below this are rejected and only the year field turns pink.
        /// </summary>
        short minimumYear = 1300;
        DateTime date;
        bool isValidDate;

        private IContainer components;
        private TextBox year;
        private Label label1;
        private TextBox month;
        private Label label2;
        private TextBox day;

        public FarsiDateTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides rather than overrides object.ToString, so this runs only through a
        /// FarsiDateTextBox reference, e.g. "1399/1/5".
        /// </summary>
        public new string ToString()
        {
            return year.Text + "/" + month.Text + "/" + day.Text; 
        }

        void CheckChar(KeyPressEventArgs  e)
        {
            char c=e.KeyChar;
            // Swallows keystrokes whose text sorts between "A" and "z" in the current culture's
            // string order.
            if ((c.ToString().CompareTo("A") >= 0) & (e.KeyChar.ToString().CompareTo("z") <= 0))                 
                e.Handled = true;
        }

        void MakeControlRedForError()
        {
            year.BackColor = Color.LightPink;
            month.BackColor = Color.LightPink;
            day.BackColor = Color.LightPink;
        }

        void MakeControlWhite()
        {
            year.BackColor = Color.White;
            month.BackColor = Color.White;
            day.BackColor = Color.White;
        }

        private void FarsiDateTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clears earlier pink first, so only the field that fails this check is marked.
                MakeControlWhite();
                // This call can throw from Int16.Parse on an empty or non-numeric field, and the
                // catch below handles that.
                if (IsCorrectYearMonthDay() == false)
                    return;
                // Date is set only for a valid entry; otherwise it keeps its previous value.
                Date = persianCalen.ToDateTime(Convert.ToInt16(year.Text),Convert.ToInt16(month.Text),
                    Convert.ToInt16(day.Text), 0, 0, 0, 0);
            }
            catch (Exception)
            {
                // Empty or unparsable fields throw from Int16.Parse, and then all three fields are
                // marked.
                MakeControlRedForError();
                isValidDate = false;
            }
        }

        /// <summary>
        /// All three KeyPress handlers share the same character filter.
        /// </summary>
        private void day_KeyPress(object sender, KeyPressEventArgs  e)
        {
            CheckChar(e);
        }

        private void year_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckChar(e);
        }

        private void year_TextChanged(object sender, EventArgs e)
        {
            CheckForDigit(year);
        }
        bool IsCorrectYearMonthDay()
        {
            // Reset first, so a failed check never leaves an earlier true behind.
            isValidDate = false;
            // The year is checked before month and day are parsed. So 1250 with an empty month
            // returns false without throwing, and only the year turns pink.
            Int16 yr = Int16.Parse(year.Text);
            if (yr < minimumYear)
            {
                year.BackColor = Color.LightPink;
                return false;
            }
            Int16 mn = Int16.Parse(month.Text);
            Int16 dy = Int16.Parse(day.Text);
            // Months 1 to 6 have 31 days and months 7 to 11 have 30. For example, 1399/7/31 fails
            // and only the day turns pink.
            if ((mn >= 1) & (mn <= 6))  // 1 to 6
            {
                if ((dy >= 1) & (dy <= 31))
                {
                    isValidDate = true;
                    return true;
                }
                day.BackColor = Color.LightPink;
                return false;
            }
            if ((mn >= 7) & (mn <= 11))
            {
                if ((dy >= 1) & (dy <= 30))
                {
                    isValidDate = true;
                    return true;
                }
                day.BackColor = Color.LightPink;
                return false;
            }

            // Only month 12 or an out-of-range month gets here. A month of 0 or 13 marks just the
            // month field.
            if ((mn > 12) | (mn < 1))
            {
                month.BackColor = Color.LightPink;
                return false;
            }

            // Month 12 has 30 days in a leap year and 29 otherwise.
            if(persianCalen.IsLeapYear(yr,PersianCalendar.PersianEra))
            {
                if ((dy >= 1) & (dy <= 30))
                {
                    isValidDate = true;
                    return true;
                }
                day.BackColor = Color.LightPink;
                return false;
            }
            else
            {
                if ((dy >= 1) & (dy <= 29))
                {
                    isValidDate = true;
                    return true;
                }
                // A day such as 45 is wrong in any month, so only the day is marked.
                if (dy > 31)
                {
                    day.BackColor = Color.LightPink;
                    return false;
                }
                // Any other day, e.g. 30 in a common year, marks month and day together.
                month.BackColor = Color.LightPink;
                day.BackColor = Color.LightPink;
                return false;

            }             
            
        }

        /// <summary>
        /// Text that does not parse as Int16 is cleared whole rather than trimmed to its digits.
        /// The MaxLength of 4 on year keeps typed values within Int16 range.
        /// </summary>
        void CheckForDigit(TextBox  tbox)
        {
            try
            {
                // The parsed value is discarded, because only whether the parse succeeds matters.
                Int16.Parse(tbox.Text);
            }
            catch (FormatException)
            {
                tbox.Text = "";
            }
        }
        private void day_TextChanged(object sender, EventArgs e)
        {
            CheckForDigit(day);
        }

        private void month_TextChanged(object sender, EventArgs e)
        {

            CheckForDigit(month);
        }

        private void month_KeyPress(object sender, KeyPressEventArgs  e)
        {
            CheckChar(e);
        }

        /// <summary>
        /// Disposes the components container, when one exists, only on an explicit dispose, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the fields out left to right at x positions 0, 34 and 53, with "/" labels at 26 and
        /// 45, inside a 70 by 19 control. Leave is attached to the UserControl itself, so tabbing
        /// between its own fields does not trigger validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.year = new TextBox();
            this.label1 = new Label();
            this.month = new TextBox();
            this.label2 = new Label();
            this.day = new TextBox();
            this.SuspendLayout();
            this.year.BorderStyle = BorderStyle.None;
            this.year.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.year.Location = new Point(0, 0);
            this.year.MaxLength = 4;
            this.year.Name = "year";
            this.year.Size = new Size(28, 15);
            this.year.TabIndex = 0;
            this.year.TextChanged += new EventHandler(year_TextChanged);
            this.year.KeyPress += new KeyPressEventHandler(year_KeyPress);
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.label1.Location = new Point(26, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(10, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "/";
            this.month.BorderStyle = BorderStyle.None;
            this.month.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.month.Location = new Point(34, 0);
            this.month.MaxLength = 2;
            this.month.Name = "month";
            this.month.Size = new Size(14, 15);
            this.month.TabIndex = 2;
            this.month.TextChanged += new EventHandler(month_TextChanged);
            this.month.KeyPress += new KeyPressEventHandler(month_KeyPress);
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.label2.Location = new Point(45, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(10, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "/";
            this.day.BorderStyle = BorderStyle.None;
            this.day.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.day.Location = new Point(53, 0);
            this.day.MaxLength = 2;
            this.day.Name = "day";
            this.day.Size = new Size(14, 15);
            this.day.TabIndex = 4;
            this.day.TextChanged += new EventHandler(day_TextChanged);
            this.day.KeyPress += new KeyPressEventHandler(day_KeyPress);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.day);
            this.Controls.Add(this.year);
            this.Controls.Add(this.month);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "FarsiDateTextBox";
            this.Size = new Size(70, 19);
            this.Leave += new EventHandler(FarsiDateTextBox_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
