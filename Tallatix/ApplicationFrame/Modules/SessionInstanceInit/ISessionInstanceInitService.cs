// Own code: missing interface of the session-init modules, written from its implementations (025, 029).
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInit
{
    /// <summary>
    /// Hands the frame's modules the persistence session that the module opened.
    /// </summary>
    public interface ISessionInstanceInitService
    {
        ISessionInstance Instance { get; }
    }
}
