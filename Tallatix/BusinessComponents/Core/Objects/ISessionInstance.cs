/*
 * Session that extends ILogOn with the current user, information settings, an entity context, a
 * kernel and typed manager lookup. The context is set up through the InitContext variants, and the
 * kernel through the InitKernel variants or SetKernel. CreateDependentSession derives a further
 * session, and IsDependentSession tells such sessions apart.
 */
using Valvavel.Core.Components;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Interface for SessionInstance.
    /// </summary>
    public interface ISessionInstance : ILogOn
    {
        string Name { get; set; }
        IUser User { get; }
        void FastUserSwitch(int id, string name);
        IInformation Information { get; }
        bool Initialized { get; }
        void InitContext(string contextName);
        void InitContextExt(string contextResourceName, string contextName);
        void InitContextFromFile(string contextName);
        Valvavel.Core.Persistence.IEntityContext Context { get; }
        /// <summary>
        /// The constraint accepts only class types that implement IBusinessObjectManager.
        /// </summary>
        T GetManager<T>() where T : class, IBusinessObjectManager;
        void InitKernel(string fragmentPath);
        void InitKernelWithWildcard(string fragmentPath, string wildcard);
        void SetKernel(IKernel kernel);
        IKernel Kernel { get; }

        ISessionInstance CreateDependentSession();
        bool IsDependentSession { get; }

        bool WebMode { get; set; }
        string ContextName { get; }
        string StandardApplicationShortName { get; set; }
        string FragmentPath { get; }
    }
}
