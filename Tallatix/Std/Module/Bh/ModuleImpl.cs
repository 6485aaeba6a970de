#define CODE_ANALYSIS
using System;
using System.Globalization;

namespace Tallatix.Std.Module.Bh
{
    /// <summary>
    /// SuppressMessageAttribute only applies when the CODE_ANALYSIS symbol is defined, so the
    /// define above is what keeps this attribute in the compiled assembly.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "This public class name is already used in the LFO application!")]
    public class ModuleImpl : Tallatix.Std.Module.Interfaces.IModule
    {
        public string Name
        {
            get { return "Buchhalter"; }
        }

        public long AppNr
        {
            get { return 1; }
        }

        [System.CLSCompliant(false)]
        public void Init(Tallatix.Common.UI.Navigation.IPanel40 navigationBar)
        {
        }

        [System.CLSCompliant(false)]
        public void FillNavigationBar(ulong pos,
                                      LxInformation.ILxInformation info,
                                      Tallatix.Common.UI.Navigation.IPanelGroups40 panelGroups)
        {
            if (panelGroups != null)
            {
                // The invariant culture keeps the group key "1" the same whatever the user's
                // locale.
                string appNrStr = AppNr.ToString(CultureInfo.InvariantCulture);
                Tallatix.Common.UI.Navigation.IPanelGroup40 panels = panelGroups.Add(pos, "Buchhaltung", appNrStr);
                if (panels != null)
                {
                    Tallatix.Common.UI.Navigation.IPanelItems40 items = panels.Items;
                    if (items != null)
                    {
                        const string PREFIX = "lfo://Buchhalter?commandid=";
                        // The item ID is the BhCmd value cast to ulong, so StartPage gives 101.
                        // The URL carries a separate hex command id.
                        items.Add((ulong)BhCmd.StartPage, "Startseite", PREFIX + "0x8690");
                        items.Add((ulong)BhCmd.Stapel, "Stapel", PREFIX + "0x8509");
                        items.Add((ulong)BhCmd.Journal, "Journal", PREFIX + "0x8504");
                        items.Add((ulong)BhCmd.OPDebitoren, "OP-Debitoren", PREFIX + "0x8547");
                        items.Add((ulong)BhCmd.OPKreditoren, "OP-Kreditoren", PREFIX + "0x8548");
                        items.Add((ulong)BhCmd.Abschreibungen, "Abschreibungen", PREFIX + "0x88F5");
                        items.Add((ulong)BhCmd.Jahreswechsel, "Jahreswechsel", PREFIX + "0x8912");
                        items.Add((ulong)BhCmd.Berichtszentrale, "Berichtszentrale", PREFIX + "0x88CD");
                    }
                }
            }
        }
    }
}
