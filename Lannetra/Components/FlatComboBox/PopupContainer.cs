/*
 * Hosts one control inside a ToolStripDropDown so it can float as a popup under another control.
 * The constructor wraps the control in a host that does not autosize and has zero padding and
 * margin. The public Show overloads turn an offset or a point into a rectangle, and the private
 * Show places the popup below that rectangle, keeping it on screen. Popup and hosted control are
 * disposed together from either side. Closing is refused while the control's Tag equals
 * "ComboPopupOpen".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.FlatComboBox
{
    /// <summary>
    /// PopupWindow, holds the actual dropdown. Size and content are determined by the
    /// dropdown and by the context that holds the container.
    /// </summary>
    internal class PopupContainer : ToolStripDropDown
    {
        private IContainer components;

        /// <summary>
        /// Get the main control
        /// </summary>
        public Control ContainingControl { get; private set; }

        /// <summary>
        /// C'tor, create a new popup, hosting control as the main control.
        /// </summary>
        public PopupContainer(Control containingControl)
        {
            InitializeComponent();

            if (containingControl == null)
            {
                throw new ArgumentNullException("containingControl");
            }
            ContainingControl = containingControl;
            var host = new ToolStripControlHost(containingControl)
            {
                AutoSize = false
            };
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            containingControl.Location = Point.Empty;
            Items.Add(host);
            Closing += PopupContainer_Closing;

            //Ensure that popup closes when host control is disposed
            ContainingControl.Disposed += (sender, e) =>
            {
                containingControl = null;
                Dispose(true);
            };
        }

        private void PopupContainer_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Equals is called on the string literal, so a null Tag gives false and the popup
            // closes normally.
            if ("ComboPopupOpen".Equals(ContainingControl.Tag))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// We don't want any Alt+... key. So we cancel behavior from base ToolStripDropDown.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Any key with Alt held returns false, reporting it as unhandled, so the base
            // drop-down's handling never runs for it.
            if ((keyData & Keys.Alt) == Keys.Alt)
            {
                return false;
            }

            return base.ProcessDialogKey(keyData);
        }

        public void Show(Control control, int hoizontalOffset)
        {
            // Only a horizontal shift is applied; the popup still drops from the bottom edge of
            // the control's client area.
            Show(control, new Size(hoizontalOffset, 0));
        }

        public void Show(Control control, Size offset)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            var area = control.ClientRectangle;

            // Example: a client rectangle (0,0,100,20) with offset (5,0) becomes (5,0,100,20).
            area.Offset(offset.Width, offset.Height);
            Show(control, area);
        }

        public void Show(Form f, Point p)
        {
            Show(f, new Rectangle(p, new Size(0, 0)));
        }

        private void Show(Control control, Rectangle area)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            // Anchors the popup at the area's bottom-left corner in screen coordinates; for
            // (5,0,100,20) that is client point (5,20).
            var xy = control.PointToScreen(new Point(area.Left, area.Top + area.Height));
            var workingArea = Screen.FromControl(control).WorkingArea;
            if (xy.X + Size.Width > workingArea.Left + workingArea.Width)
            {
                // Example: working area ending at x 1920, popup width 300 and X 1700 gives X 1620,
                // so the right edge stays visible.
                xy.X = (workingArea.Left + workingArea.Width) - Size.Width;
            }
            if (xy.Y + Size.Height > workingArea.Top + workingArea.Height)
            {
                // Moves up by the popup height plus the area height so the popup sits just above
                // the area's top. Example: height 200, area 20, gives 220 pixels up.
                xy.Y = xy.Y - (Size.Height + area.Height);
            }
            // base.Show expects coordinates relative to control.
            xy = control.PointToClient(xy);
            base.Show(control, xy, ToolStripDropDownDirection.BelowRight);
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            // Opening is cancelled when the hosted control is disposed or is being disposed.
            if (ContainingControl.IsDisposed || ContainingControl.Disposing)
            {
                e.Cancel = true;
                return;
            }
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            ContainingControl.Focus();
            base.OnOpened(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (ContainingControl != null)
                {
                    var ctl = ContainingControl;
                    // The property is cleared before ctl.Dispose, so when the control's Disposed
                    // handler calls Dispose(true) again, this branch is skipped.
                    ContainingControl = null;
                    ctl.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
