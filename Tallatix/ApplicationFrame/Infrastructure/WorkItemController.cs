// Own code: missing class of this part, written from its callers (106, DefaultWorkItemController, ControlledWorkItem).
using Tallatix.ApplicationFrame.CompositeUI;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    /// <summary>
    /// Runs a work item: a ControlledWorkItem creates its controller inside itself, which gets that work item
    /// and is run by the module that added it.
    /// </summary>
    public abstract class WorkItemController : IWorkItemController
    {
        private WorkItem _workItem;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        public virtual void Run()
        {
        }
    }
}
