using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Facility.Crm;
using Lannetra.Components.Protocol;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Mapper;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.BusinessPartners;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.CommissionRecipients;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport
{
    /// <summary>
    /// Entry point for data-protection access reports on customers, vendors and commission
    /// recipients. Each public method loads the contact, maps it and opens the serialized report as
    /// an RTF document.
    /// </summary>
    public class PersonalDataReport
    {
        /// <summary>
        /// A logger is fetched from the log manager on every access rather than cached in a field.
        /// </summary>
        private static Logger Logger
        {
            get { return LogManager.GetCurrentClassLogger(); }
        }

        /// <summary>
        /// Zeigt einen Report der personenbezogenen Daten zu einem Kunden im Word an.
        /// </summary>
        /// <param name="reportData">Die Daten des Reports. Darin sind die Id des Kunden und alle für einen Report erforderlichenen Informationen enthalten.</param>
        /// <exception cref="System.ArgumentNullException">ArgumentNullException wird geworfen, wenn die <paramref name="reportData"/> nicht gesetzt ist.</exception>
        public static void ShowCustomerReport(ReportData reportData)
        {
            try
            {
                // This check sits inside the try, so a null argument is also logged before it is
                // rethrown. The log message uses the null-conditional operator for that reason.
                if (reportData == null)
                {
                    throw new ArgumentNullException("reportData");
                }

                var repository = new CustomerRepository();
                // The repository returns null when no contact of this kind has the id, and that
                // null is passed on to the mapper unchecked.
                IContact contact = repository.LoadContact(reportData.ContactId);

                // The data was not protocolled for enabled customers during the initial deactivation so retrieve all customer data for respective protocol entry
                CustomerInfo customerInfo = ContactToCustomerInfoMapper.MapContactToCustomerInfo(contact);
                // The protocol entry is written before the report is built. A later mapping or
                // serialization failure therefore still leaves the access recorded.
                DsgvoProtocol.Instance.AddEntry<CustomerPersonalDataReportEntry>(customerInfo);

                ShowReport(reportData, contact, new CustomerDataToReportMapper());
            }
            catch (Exception e)
            {
                Logger.Error(e, string.Format("Error generating DSGVO report data for customer {0}", reportData?.ContactId));
                // Rethrow with a bare throw so the caller sees the original stack trace after
                // logging.
                throw;
            }
        }

        /// <summary>
        /// Zeigt einen Report der personenbezogenen Daten zu einem Lieferanten im Word an.
        /// </summary>
        /// <param name="reportData">Die Daten des Reports. Darin sind die Id des Lieferanten und alle für einen Report erforderlichenen Informationen enthalten.</param>
        /// <exception cref="System.ArgumentNullException">ArgumentNullException wird geworfen, wenn die <paramref name="reportData"/> nicht gesetzt ist.</exception>
        public static void ShowVendorReport(ReportData reportData)
        {
            // Same flow as the customer report, but no protocol entry is written for vendors.
            try
            {
                if (reportData == null)
                {
                    throw new ArgumentNullException("reportData");
                }

                var repository = new VendorRepository();
                IContact contact = repository.LoadContact(reportData.ContactId);

                ShowReport(reportData, contact, new VendorDataToReportMapper());
            }
            catch (Exception e)
            {
                Logger.Error(e, string.Format("Error generating DSGVO report data for vendor {0}", reportData?.ContactId));
                throw;
            }
        }

        /// <summary>
        /// Zeigt einen Report der personenbezogenen Daten zu einem Provisionsempfänger im Word an.
        /// </summary>
        /// <param name="reportData">Die Daten des Reports. Darin sind die Id des Provisionsempfängers und alle für einen Report erforderlichenen Informationen enthalten.</param>
        /// <exception cref="System.ArgumentNullException">ArgumentNullException wird geworfen, wenn die <paramref name="reportData"/> nicht gesetzt ist.</exception>
        public static void ShowCommissionRecipientReport(ReportData reportData)
        {
            // Same flow as the vendor report, with no protocol entry.
            try
            {
                if (reportData == null)
                {
                    throw new ArgumentNullException("reportData");
                }

                var repository = new CommissionRecipientRepository();
                IContact contact = repository.LoadContact(reportData.ContactId);

                ShowReport(reportData, contact, new CommissionRecipientDataToModelMapper());
            }
            catch (Exception e)
            {
                Logger.Error(e, string.Format("Error generating DSGVO report data for commission recipient {0}", reportData?.ContactId));
                throw;
            }
        }

        /// <summary>
        /// The mapper decides how a contact of this kind becomes report sections. The caller
        /// supplies the matching repository and mapper pair.
        /// </summary>
        private static void ShowReport(ReportData reportData, IContact contact, IReportMapper mapper)
        {
            ReportModel reportModel = mapper.MapDataToReportModel(contact, reportData);
            ShowReport(reportModel);
        }

        /// <summary>
        /// The report model travels to the RTF generator only as an XML string, so element names in
        /// the models form the contract with that generator.
        /// </summary>
        private static void ShowReport(ReportModel reportModel)
        {
            var reportModelSerializer = new ReportModelSerializer();
            string textModel = reportModelSerializer.SerializeModel(reportModel);
            var cs = new Lannetra.DSGVOAccessRight.PersonalDataReport();                        
            cs.CreateDSGVORtf(textModel);
        }
    }
}
