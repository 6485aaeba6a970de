// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// The entry of a module: the module loader builds it in the root work item, then calls AddServices and
    /// Load.
    /// </summary>
    public class ModuleInit
    {
        public virtual void AddServices()
        {
        }

        public virtual void Load()
        {
        }
    }
}
