using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxNavigation
{
    /// <summary>
    /// Radio button drawn as a flat button whose colours change when it is checked; an empty
    /// border colour draws no border.
    /// </summary>
    public class ColorRadioButton : RadioButton
    {
        [Category("Appearance")]
        public Color BorderColor { get; set; }

        [Category("Appearance")]
        public Color CheckedBackColor { get; set; }

        [Category("Appearance")]
        public Color CheckedBorderColor { get; set; }

        [Category("Appearance")]
        public Color CheckedForeColor { get; set; }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            var rectangle = ClientRectangle;
            using (var brush = new SolidBrush(Checked ? CheckedBackColor : BackColor))
            {
                pevent.Graphics.FillRectangle(brush, rectangle);
            }
            var border = Checked ? CheckedBorderColor : BorderColor;
            if (!border.IsEmpty)
            {
                using (var pen = new Pen(border))
                {
                    pevent.Graphics.DrawRectangle(pen, 0, 0, rectangle.Width - 1, rectangle.Height - 1);
                }
            }
            TextRenderer.DrawText(pevent.Graphics, Text, Font, rectangle, Checked ? CheckedForeColor : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
