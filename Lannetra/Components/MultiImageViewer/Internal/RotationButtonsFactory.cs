/*
 * Builds the rotation section of the viewer toolbar: a separator followed by rotate-clockwise,
 * rotate-counterclockwise and 180-degree flip buttons, all bound to the shared ImageViewerControl.
 * Each click handler first checks ClickEventHandledByOwner; if it is set, the handler clears it
 * and returns, so the owner can use up exactly one click. Otherwise the handler calls the matching
 * rotation method on the control and then raises ImageRotated with this factory as sender and null
 * event data.
 */
using System;
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer.Properties;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class RotationButtonsFactory : ToolStripItemFactory
    {
        #region Constructor

        public RotationButtonsFactory(ImageViewerControl control)
            : base(control)
        {
        }

        #endregion

        #region Implemented methods

        public override ToolStripItem[] Create()
        {
            var btnFlipClockwiseBy180 = CreateToolStripButton(Resources.FlipButtonText, ToolStripButtonClockWiseBy180OnClick, Resources.flip, "toolStripButtonFlipClockwiseBy180");
            var btnFlipClockwise = CreateToolStripButton(Resources.RotateClockwiseButtonText, toolStripButtonClockWise_Click, Resources.clockwise, "toolStripButtonFlipClockwise");
            var btnFlipCounterClockwise = CreateToolStripButton(Resources.RotateCounterclockwiseButtonText, toolStripButtonCounterClockwise_Click, Resources.counterClockwise, "toolStripButtonFlipCounterClockwise");
            var separator = new ToolStripSeparator();

            separator.Name = "toolStripButtonSeparator4";

            // The array order is the display order, so the flip button is created first but placed
            // last.
            return new ToolStripItem[] { separator, btnFlipClockwise, btnFlipCounterClockwise, btnFlipClockwiseBy180 };
        }

        #endregion

        #region Private Methods

        private void ToolStripButtonClockWiseBy180OnClick(object sender, EventArgs eventArgs)
        {
            // Clearing the flag means only this one click is skipped; the next click rotates.
            if (Control.ClickEventHandledByOwner)
            {
                Control.ClickEventHandledByOwner = false;
                return;
            }

            // On an UnsupportedImageViewer this call throws NotImplementedException before
            // ImageRotated is raised.
            Control.Flip();

            if (Control.ImageRotated != null)
                Control.ImageRotated(this, null);
        }

        private void toolStripButtonCounterClockwise_Click(object sender, EventArgs e)
        {
            if (Control.ClickEventHandledByOwner)
            {
                Control.ClickEventHandledByOwner = false;
                return;
            }

            Control.RotateLeft();

            if (Control.ImageRotated != null)
                Control.ImageRotated(this, null);
        }

        private void toolStripButtonClockWise_Click(object sender, EventArgs e)
        {
            if (Control.ClickEventHandledByOwner)
            {
                Control.ClickEventHandledByOwner = false;
                return;
            }

            Control.RotateRight();

            if (Control.ImageRotated != null)
                Control.ImageRotated(this, null);
        }
        #endregion
    }
}
