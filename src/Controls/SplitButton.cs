using System.Drawing;
using System.Windows.Forms;

namespace ELLEDEX.Monitor.Controls
{
    /// <summary>
    /// A button with a drop-down part on its right. With a menu, pressing the drop-down part opens the
    /// menu and the rest clicks as a button; with Menu = null it is a plain button.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 20;

        public ContextMenuStrip Menu { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Menu != null && e.Button == MouseButtons.Left && e.X >= Width - SplitWidth)
            {
                Menu.Show(this, new Point(0, Height));
                return;
            }

            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (Menu == null)
                return;

            int left = Width - SplitWidth;
            int middle = left + SplitWidth / 2;
            int top = Height / 2 - 2;

            pevent.Graphics.DrawLine(SystemPens.ControlDark, left, 6, left, Height - 6);
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText,
                new[] { new Point(middle - 4, top), new Point(middle + 4, top), new Point(middle, top + 4) });
        }
    }
}
