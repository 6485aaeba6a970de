using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Label that draws RotatingText turned by RotateAngle degrees around its centre (270: read
    /// from bottom to top).
    /// </summary>
    public class RotatingLabel : Label
    {
        [Category("Appearance")]
        public int RotateAngle { get; set; }

        [Category("Appearance")]
        public string RotatingText { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            var text = RotatingText ?? string.Empty;
            var size = e.Graphics.MeasureString(text, Font);
            e.Graphics.TranslateTransform(Width / 2f, Height / 2f);
            e.Graphics.RotateTransform(RotateAngle);
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(text, Font, brush, -size.Width / 2, -size.Height / 2);
            e.Graphics.ResetTransform();
        }
    }
}
