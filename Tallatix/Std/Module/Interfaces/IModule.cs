// Own code: the navigation-module interface that 129, 130 and 131 implement (named under two namespaces there;
// 129 now names this one), written from the modules and the launcher's calls.
using LxInformation;
using Tallatix.Common.UI.Navigation;

namespace Tallatix.Std.Module.Interfaces
{
    /// <summary>
    /// A module of the launcher's navigation bar: it fills its group of links, whose clicks the launcher follows.
    /// </summary>
    public interface IModule
    {
        string Name { get; }

        long AppNr { get; }

        void Init(IPanel40 navigationBar);

        [System.CLSCompliant(false)]
        void FillNavigationBar(ulong pos, ILxInformation info, IPanelGroups40 panelGroups);
    }
}
