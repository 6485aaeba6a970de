// Own code: missing control of this part, written from its callers (MainForm, OptionForm): the dialogs' rounded
// frame with a header strip, a hint in the header and a separator line under it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Tallatix.DataExchange
{
    public class GroupBox : Panel
    {
        private int _borderRadius;
        private int _borderWidth = 1;
        private int _headerHeight;
        private int _separatorHeight;
        private string _hint = string.Empty;

        public GroupBox()
        {
            DoubleBuffered = true;
        }

        public int BorderRadius { get { return _borderRadius; } set { _borderRadius = value; Invalidate(); } }

        public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value; Invalidate(); } }

        public int HeaderHeight { get { return _headerHeight; } set { _headerHeight = value; Invalidate(); } }

        public int SeparatorHeight { get { return _separatorHeight; } set { _separatorHeight = value; Invalidate(); } }

        public string Hint { get { return _hint; } set { _hint = value ?? string.Empty; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (_borderWidth > 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark, _borderWidth))
                using (GraphicsPath path = Rounded(bounds, _borderRadius))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
            if (_headerHeight > 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), new Point(8, 4), ForeColor);
                TextRenderer.DrawText(e.Graphics, _hint, Font, new Rectangle(8, 22, Width - 16, _headerHeight - 22), ForeColor, TextFormatFlags.WordBreak);
                e.Graphics.DrawLine(SystemPens.ControlDark, 4, _headerHeight + _separatorHeight / 2, Width - 5, _headerHeight + _separatorHeight / 2);
            }
        }

        private static GraphicsPath Rounded(Rectangle bounds, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            if (radius <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }
            int d = radius * 2;
            path.AddArc(bounds.X, bounds.Y, d, d, 180, 90);
            path.AddArc(bounds.Right - d, bounds.Y, d, d, 270, 90);
            path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            path.AddArc(bounds.X, bounds.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
