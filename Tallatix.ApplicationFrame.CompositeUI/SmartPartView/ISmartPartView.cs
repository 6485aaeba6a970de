// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartPartView
{
    /// <summary>
    /// A view that a presenter drives.
    /// </summary>
    public interface ISmartPartView
    {
        IPresenter Presenter { get; set; }
    }
}
