/*
 * Panel that fills its whole client area with a vertical gradient on every paint. The two gradient
 * colours come from ManagedUISettings, with light blue to blue passed in as the defaults. If
 * reading the settings fails, those defaults are used. If painting fails, the exception is
 * swallowed and the panel is left as it is.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Tallatix.UI;

namespace Tallatix.Components.UI.Startpage
{
    public class GradientPanel : System.Windows.Forms.Panel
    {
        public GradientPanel()
        {
            // Opaque stops the background from being painted, so OnPaint must cover every pixel.
            // ResizeRedraw repaints the whole panel after a size change, so the gradient always
            // spans the full height.
            this.SetStyle(
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.Opaque |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

                // Making sure the gradient really fills our rectangle!
                // Otherwise there will appear an ugly black bar
                Rectangle rect = ClientRectangle;
                rect.Inflate(1, 1);

                // Inflate adds 2 to each side length, so this only returns when the inflated
                // rectangle has no area. Building the gradient brush from such a rectangle would
                // throw.
                if (rect.Height == 0 || rect.Width == 0)
                {
                    return;
                }

                PaintGradient(e, rect);
            }
            catch (Exception)
            {
                // nichts machen ...
            }
        }

        private static void PaintGradient(PaintEventArgs e, Rectangle rect)
        {
            // Used when the settings object cannot be created or a lookup throws, because the
            // catch below leaves these values as they are.
            Color from = Color.LightBlue;
            Color to = Color.Blue;

            try
            {
                Tallatix.UI.ManagedUISettings settings = new Tallatix.UI.ManagedUISettings();
                from = settings.GetColor(Tallatix.UI.LxColor.LxColorSinusCaptionFrom, from);
                to = settings.GetColor(Tallatix.UI.LxColor.LxColorSinusCaptionTo, to);
            }
            catch (Exception)
            {
                // nichts machen ...
            }
            using (Brush br = new LinearGradientBrush(rect, from, to, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(br, rect);
            }
        }

    }
}
