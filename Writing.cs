using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Lesson part of the kinds WRITING and ACTIVITY: the lesson frame of LearningPart (parts,
    /// practices, notes, dictionary, help, progress) with no exercise of its own.
    /// </summary>
    public class Writing : LearningPart
    {
        public Writing()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "Writing";
            this.Shown += new System.EventHandler(this.Writing_Shown);
        }

        // As in the other parts, user actions are taken once the form is shown.
        private void Writing_Shown(object sender, System.EventArgs e)
        {
            isReadyForUserAction = true;
        }
    }
}
