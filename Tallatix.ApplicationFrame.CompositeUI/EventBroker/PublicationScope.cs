// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI.EventBroker
{
    /// <summary>
    /// Which subscribers an event publication reaches.
    /// </summary>
    public enum PublicationScope
    {
        /// <summary>Subscribers in every work item.</summary>
        Global,
        /// <summary>Subscribers in the publisher's work item only.</summary>
        WorkItem,
        /// <summary>Subscribers in the publisher's work item and the work items below it.</summary>
        Descendants,
        /// <summary>The smart parts (presenters) of the publisher's work item and the work items below it.</summary>
        AllSmartParts
    }
}
