/*
 * Derives from WorkItemController without adding any members.
 */
using Tallatix.ApplicationFrame.CompositeUI;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class DefaultWorkItemController :
        WorkItemController
    {
    }
}
