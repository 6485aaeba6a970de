/*
 * System renderer that draws no border on exact ToolStrip instances; subclasses such as
 * StatusStrip keep the standard border.
 */
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class ToolStripRendererWithBorder : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(ToolStrip))
                base.OnRenderToolStripBorder(e);
        }
    }
}
