// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Windows.Forms;

namespace Tallatix.ApplicationFrame.CompositeUI.UIElements
{
    /// <summary>
    /// Adapters for tool strips (menus, tool bars, status bars) and their items' drop-downs.
    /// </summary>
    public class ToolStripUIAdapterFactory : IUIElementAdapterFactory
    {
        public IUIElementAdapter GetAdapter(object uiElement)
        {
            ToolStrip strip = uiElement as ToolStrip;
            if (strip != null)
            {
                return new ToolStripItemCollectionUIAdapter(strip.Items);
            }
            ToolStripDropDownItem item = uiElement as ToolStripDropDownItem;
            if (item != null)
            {
                return new ToolStripItemCollectionUIAdapter(item.DropDownItems);
            }
            throw new ArgumentException("uiElement is not valid.");
        }

        public bool Supports(object uiElement)
        {
            return uiElement is ToolStrip || uiElement is ToolStripDropDownItem;
        }
    }

    public class ToolStripItemCollectionUIAdapter : UIElementAdapter<ToolStripItem>
    {
        private readonly ToolStripItemCollection _items;

        public ToolStripItemCollectionUIAdapter(ToolStripItemCollection items)
        {
            _items = items;
        }

        protected override ToolStripItem Add(ToolStripItem uiElement)
        {
            _items.Add(uiElement);
            return uiElement;
        }

        protected override void Remove(ToolStripItem uiElement)
        {
            _items.Remove(uiElement);
        }
    }
}
