// Own code: the resources of this part, the addresses of the data-processing agreements (AVV) per service: the
// appSettings "AvvApprovementUrl<Name>" of the program, else the product's own page of the agreement.
using System.Configuration;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.Properties
{
    internal static class Resources
    {
        internal static string AvvApprovementUrlAddressCheck { get { return Url("AddressCheck", "avv/adresscheck.html"); } }

        internal static string AvvApprovementUrlERechnung { get { return Url("ERechnung", "avv/erechnung.html"); } }

        internal static string AvvApprovementUrlPoststelle { get { return Url("Poststelle", "avv/poststelle.html"); } }

        internal static string AvvApprovementUrlLxm { get { return Url("Lxm", "avv/lxm.html"); } }

        internal static string AvvApprovementUrlAddressCheckPdf { get { return Url("AddressCheckPdf", "avv/adresscheck.pdf"); } }

        internal static string AvvApprovementUrlERechnungPdf { get { return Url("ERechnungPdf", "avv/erechnung.pdf"); } }

        internal static string AvvApprovementUrlPoststellePdf { get { return Url("PoststellePdf", "avv/poststelle.pdf"); } }

        internal static string AvvApprovementUrlLxmPdf { get { return Url("LxmPdf", "avv/lxm.pdf"); } }

        private static string Url(string name, string page)
        {
            return ConfigurationManager.AppSettings["AvvApprovementUrl" + name] ?? ("http://127.0.0.1:18734/" + page);
        }
    }
}
