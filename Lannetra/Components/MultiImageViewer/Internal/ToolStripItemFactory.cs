/*
 * Base for factories that produce groups of toolbar items bound to one ImageViewerControl.
 * Subclasses return their items from Create and wire their click handlers to the control held in
 * Control. The static helper builds image-only 23x22 buttons in which magenta pixels of the icon
 * are drawn transparent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    /// <summary>
    /// Base class for toolstrip elements factories.
    /// </summary>
    public abstract class ToolStripItemFactory
    {
        #region Fields

        protected readonly ImageViewerControl Control;

        #endregion

        #region Abstract methods

        /// <summary>
        /// Creates toolstrip item(s).
        /// </summary>
        public abstract ToolStripItem[] Create();

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="control">The image viewer control</param>
        protected ToolStripItemFactory(ImageViewerControl control)
        {
            Control = control;
        }

        #endregion

        #region Helper methods

        protected static ToolStripButton CreateToolStripButton(string text, EventHandler handler, Image image, string name)
        {
            // Text is not drawn in image-only mode, but a ToolStripButton still shows it as its
            // tooltip by default.
            var button = new ToolStripButton
                {
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    Image = image,
                    ImageTransparentColor = Color.Magenta,
                    Size = new Size(23, 22),
                    Text = text
                };

            button.Click += handler;
            button.Name = name;

            return button;
        }
        #endregion
    }
}
