/*
 * Declares the Link enumeration and the IInfoView contract, which adds an info bag, a certificate
 * list and a message dialog to IView; InfoPageController sets both properties and calls ShowInfo
 * with the outcome of certificate deletions.
 */
using System.Collections.Generic;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose;
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
    public enum Link {
        Roach,
        MonitorBusinessPlatform,
        MonitorRetourenKuendigungen,
        BusinessPlatformWebservice,
        TallatixDiscoveryService,
        [SuppressMessage("Microsoft.Naming", "CA1706:ShortAcronymsShouldBeUppercase", MessageId = "Member")]
        AgService,
        JmsQueueWatcher1,
        JmsQueueWatcher2
    }

    public interface IInfoView : IView {

        InfoBag Data { get; set; }

        /// <summary>
        /// Filled by the controller from a static property read by reflection.
        /// </summary>
        IList<IServiceCloudCertificateInfo> Certificates { get; set; }

        /// <summary>
        /// Shows an info dialog 
        /// </summary>
        /// <param name="infotype">Reserved</param>
        /// <param name="message">The message to show</param>
        void ShowInfo(string infotype, string message);

    }

   
}
