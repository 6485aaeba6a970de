/*
 * Registers a module under a fixed name and number and adds one navigation group with two command
 * entries to a panel. FillNavigationBar creates the group at the given position and fills it with
 * items keyed by CockpitCmd values; Init does nothing. If the group collection, the new group or
 * its item list is null, the method stops silently.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using Tallatix.Common.UI;
using Tallatix.Common.UI.Navigation;
using LxInformation;

using Tallatix.Std.Module.Interfaces;

namespace Tallatix.Std.Module
{
    public class ModuleImplementation : IModule
    {
        public string Name
        {
            get { return "Business Cockpit"; }
        } 

        public long AppNr
        { 
            get { return 5; } 
        }

        public void Init(IPanel40 navigationBar)
        {  }

        public void FillNavigationBar(ulong pos, ILxInformation info, 
                        IPanelGroups40 panelGroups)
        {
            if (panelGroups != null)
            {
                // Invariant culture keeps the number text independent of the user's locale, so 5
                // always becomes "5".
                string appNr = AppNr.ToString(CultureInfo.InvariantCulture);

                IPanelGroup40 panelGroup = panelGroups.Add(pos, Name, appNr);
                if (panelGroup != null)
                {
                    IPanelItems40 items = panelGroup.Items;
                    if (items != null)
                    {
                        // Item ids come from the enum cast, so StartPage gives 501.
                        items.Add((ulong)CockpitCmd.StartPage, "Startseite", @"lfo://Cockpit?commandid=0x8005");
                        items.Add((ulong)CockpitCmd.DetailsPage, "Detailseite", @"lfo://Cockpit?commandid=0x8010");                         
                    }
                }
            }
        }
    }

    /// <summary>
    /// COM-visible so that callers outside .NET can use these ids, which match the navigation item
    /// ids added above.
    /// </summary>
    [ComVisible(true)]
    [Description("Command ID's for Cockpit Exe")]
    public enum CockpitCmd
    {
        None = 0,
        StartPage = 501,
        DetailsPage = 502
    }
}
