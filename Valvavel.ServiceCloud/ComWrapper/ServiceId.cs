using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// List of known services
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [ComVisible(true)]
    [Guid("6FEE89CF-B46E-4688-A351-B0FD63885509")]
    [ClassInterface(ClassInterfaceType.None)]
    public static class ServiceId
    {
        /// <summary>
        /// The Id of the service "Address Check".
        /// </summary>
        public const string AddressCheck = "AddressInformation";

        /// <summary>
        /// The Id of the service "Phone Info"
        /// </summary>
        public const string PhoneInfo = "PhoneInformation";

        /// <summary>
        /// The Id of the service "Payroll".
        /// </summary>
        public const string Payroll = "SIDN0001";

        /// <summary>
        /// The Id of the service "Taxconsultant".
        /// </summary>
        public const string TaxConsultant = "SIDN0002";

        /// <summary>
        /// The Id of the service "Formular".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Formular")]
        public const string Formular = "SIDN0003";

        /// <summary>
        /// The Id of the eShop Standard Interface
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        public const string eShopStandardInterface = "SIDN0004";

        /// <summary>
        /// The Id of the eShop.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        public const string eShop = "SIDN0005";

        /// <summary>
        /// The Id of the created eHUG service
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        public const string eHug = "SIDN0006";

        /// <summary>
        /// The Id of the serivce for elster
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Elster")]
        public const string Elster = "SIDN0007";

        /// <summary>
        /// The Id of the service for dakota.
        /// </summary>
        public const string Dakota = "SIDN0008";

        /// <summary>
        /// The Id of the service for AttachmentOfEarningsCalculation.
        /// </summary>
        public const string AttachmentOfEarningsCalculation = "SIDN0009";

        /// <summary>
        /// The Id of the service for the EO Training service
        /// </summary>
        public const string Training = "SIDN0010";

        /// <summary>
        /// The Id of the service for the training documents
        /// </summary>
        public const string TrainingDocuments = "SIDN0011";

        /// <summary>
        /// The Id of the service for creating new zugferd invoice
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        public const string eInvoice = "SIDN0012";

        /// <summary>
        /// The Id of the service for remote invoke the installation process to update master data.
        /// </summary>
        public const string MasterDataRemoteInstallation = "SIDN0013";

        /// <summary>
        /// The Id of the service for the remote installation of Dakota
        /// </summary>
        public const string DakotaRemoteInstallation = "SIDN0014";

        /// <summary>
        /// The Id of the service "eService personal"
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "eService")]
        public const string eServicePersonal = "SIDN0015";

        /// <summary>
        /// The Id of the service "LegalAdvice"
        /// </summary>
        public const string LegalAdvice = "SIDN0016";

        /// <summary>
        /// The Id of the service "Credit worthiness check"
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CreditWorthiness")]
        public const string CreditWorthinessCheck = "SIDN0017";

        /// <summary>
        /// The Id of the service "Encashment"
        /// </summary>
        public const string Encashment = "SIDN0018";


        /// <summary>
        /// The Id of the service "AdvancedTraining"
        /// </summary>
        public const string AdvancedTraining = "SIDN0019";

        /// <summary>
        /// The Id of the service "JobReferenceWizard"
        /// </summary>
        public const string JobReferenceWizard = "SIDN0020";

        /// <summary>
        /// The Id of the service "eCRM"
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1705:LongAcronymsShouldBePascalCased", MessageId = "Member")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Member")]
        public const string eCRM = "SIDN0021";

        /// <summary>
        /// The Id of the service "Bizportal Knowledge"
        /// </summary>        
        public const string BizPortalKnowledge = "SIDN0022";

        /// <summary>
        /// The Id of the service "Bizportal Hotline"
        /// </summary>        
        public const string BizPortalHotline = "SIDN0023";

        /// <summary>
        /// The Id of the service "Tax ID number"
        /// </summary>
        public const string TaxIdNumber = "SIDN0024";

        /// <summary>
        /// The Id of the service "Online backup"
        /// </summary>
        public const string OnlineBackup = "SIDN0025";

        /// <summary>
        /// The Id of the service "Bookman"
        /// </summary>
        public const string Bookman = "SIDN0026";

        /// <summary>
        /// The Id of the service "tax consultant transfer"
        /// </summary>
        public const string TaxAdviserTransfer = "SIDN0027";

        /// <summary>
        /// The Id of the service "Outlook connector"
        /// </summary>
        public const string OutlookConnector = "SIDN0028";

        /// <summary>
        /// The Id of the service "Datentresor"
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Datentresor")]
        public const string Datentresor = "SIDN0029";

        /// <summary>
        /// SupportMessage
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Internetmarke")]
        public const string Internetmarke = "Internetmarke is not supported anymore";

        /// <summary>
        /// The Id of the service "TallatixMobile"
        /// </summary>
        public const string TallatixMobile = "SIDN0030";

        /// <summary>
        /// An empty static constructor; the class holds only constants, which are compiled into
        /// callers, so it performs no initialisation.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ServiceId()
        {
        }
    }
}
