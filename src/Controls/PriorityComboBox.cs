/*
 * Offers the four priorities as a fixed list that cannot be typed into, and lets callers set and
 * read the selection as a Priority value.
 */
using System.Windows.Forms;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.Controls
{
    /// <summary>
    /// A drop-down list of the notification priorities.
    /// </summary>
    public class PriorityComboBox : ComboBox
    {
        public PriorityComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.AddRange(new object[] { Priority.Critical, Priority.Elevated, Priority.Normal, Priority.Low });
        }

        public void SetPriority(Priority priority)
        {
            this.SelectedItem = priority;
        }

        public Priority GetPriority()
        {
            // With nothing selected, SelectedItem is null, the pattern fails and the enum's
            // default value is returned.
            return this.SelectedItem is Priority priority ? priority : default(Priority);
        }
    }
}
