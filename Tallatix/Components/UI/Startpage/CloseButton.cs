/*
 * Draws a badge bitmap at the top-left corner, sized through the HighDPIHelper singleton, and then
 * the control's Text in white, centered over the whole client area. The window gets a transparent
 * extended style and background painting is skipped, so nothing fills the area around the badge
 * and the text before they are drawn. Setting Text invalidates the control, and that is what makes
 * OnPaint show the new caption.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using Tallatix.Components.UI.Startpage.Properties;
using Tallatix.Common.HighDPI;

namespace Tallatix.Components.UI.Startpage
{
    class CloseButton : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Invalidating queues a repaint, so OnPaint redraws the caption with the new text.
                this.Invalidate();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Turn on WS_EX_TRANSPARENT
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        //Doing nothing prevents the background from being drawn.
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        public CloseButton()
        {
            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception while drawing is caught and dropped. A failure in the resource, the
            // scaling or the text drawing therefore leaves the control partly or wholly unpainted
            // instead of escaping from the paint call.
            try
            {
            Graphics graph = e.Graphics;

            Bitmap bmp = Resources.mytallatix_badge;

            graph.DrawImage(bmp, 0, 0, HighDPIHelper.GetInstance().ScaleX(bmp.Width), HighDPIHelper.GetInstance().ScaleY(bmp.Height));

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;

                // Centering on both axes inside ClientRectangle puts the caption in the middle of
                // the control, whatever position and size the badge came out at.
                RectangleF bounds = ClientRectangle;

                graph.DrawString(Text, new Font(Font, FontStyle.Regular), Brushes.White, bounds, strFormat); 
            }
            catch (Exception)
            {
            }
        }
    }
}
