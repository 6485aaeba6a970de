/*
 * Maps each approval service to URLs kept in the resources and runs approval checks and requests
 * through the AVVApprovement component. Check and Request each build a new AVVApprovement from the
 * service's URL on every call, so calls share no state. The PDF URL lookup is public and separate,
 * and neither Check nor Request uses it. Both lookups throw for None and for any value without a
 * case.
 */
using Lannetra.Components.AVVApprovement;
using Tallatix.Faktura.Common.Dsgvo.Misc.Properties;
using Microsoft.Win32;
using System;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.AvvApprovement
{
    public enum ApprovementService
    {
        None,
        AdressCheck,
        ERechnung,
        Poststelle,
        Lxm
    }

    public class AvvApprovementWrapper
    {
        /// <summary>
        /// A new enum member without a case here makes both Check and Request throw
        /// InvalidOperationException for it.
        /// </summary>
        private static string GetApprovementServiceUrl(ApprovementService service)
        {
            switch (service)
            {
                case ApprovementService.AdressCheck:
                    return Resources.AvvApprovementUrlAddressCheck;
                case ApprovementService.ERechnung:
                    return Resources.AvvApprovementUrlERechnung;
                case ApprovementService.Poststelle:
                    return Resources.AvvApprovementUrlPoststelle;
                case ApprovementService.Lxm:
                    return Resources.AvvApprovementUrlLxm;
                default:
                    throw new InvalidOperationException("unknown service");
            }
        }

        public static string GetApprovementServicePdfUrl(ApprovementService service)
        {
            switch (service)
            {
                case ApprovementService.AdressCheck:
                    return Resources.AvvApprovementUrlAddressCheckPdf;
                case ApprovementService.ERechnung:
                    return Resources.AvvApprovementUrlERechnungPdf;
                case ApprovementService.Poststelle:
                    return Resources.AvvApprovementUrlPoststellePdf;
                case ApprovementService.Lxm:
                    return Resources.AvvApprovementUrlLxmPdf;
                default:
                    throw new InvalidOperationException("unknown service");
            }
        }

        private static AVVApprovement GetAvvApprovement(ApprovementService service)
        {
            return new AVVApprovement(GetApprovementServiceUrl(service));
        }

        public static bool Check(ApprovementService service)
        {
            return GetAvvApprovement(service).CheckApproval();
        }

        public static bool Request(ApprovementService service)
        {
            // Registry.GetValue returns null when the key is missing and the default 0 when only
            // the value is missing. A value that is not an integer also becomes null through the
            // as-cast, so only a stored integer 1 causes the throw.
            var testTrigger = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Tallatix\AVVApprovement", "FakeRequestFailure", 0) as int?;
            if (testTrigger == 1)
            {
                throw new Exception("Trigger fail");
            }

            return GetAvvApprovement(service).RequestApproval();
        }
    }
}
