// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// The root work item of a shell that is a user control docked into a host's window.
    /// </summary>
    public class UserControlWorkItem : WorkItem
    {
    }
}
