using System;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// A single tax case
    /// </summary>
    public interface ITaxCase
    {
        /// <summary>
        /// egal Ob Xml oder modeltyp
        /// </summary>
        object TaxCase { get; set; }

        /// <summary>
        /// Unique identifier of the tax case
        /// </summary>
        System.Guid TaxCaseGuid { get; }

        /// <summary>
        /// Tax Case state, as defined in TaxCaseStatus.cs.
        /// </summary>
        TaxCaseStatus TaxStatus { get; }

        /// <summary>
        /// Tax case type, as defined in TaxCaseType.cs
        /// </summary>
        TaxCaseType TaxType { get; set; }

        /// <summary>
        ///   Textform of the taxtype, but only for the textual representation
        ///   a string value, so .ToString() can be used without problems
        /// </summary>
        string TaxTypeString { get; }

        /// <summary>
        /// The Tax Number of the taxpayer in the submitting tax office. Does NOT include the federal code ("Bundesland-Code")
        /// </summary>
        string TaxNumber { get; set; }

        /// <summary>
        /// The Tax Identification Number of the taxpayer
        /// </summary>
        string TaxIdentNumber { get; set; }

        /// <summary>
        /// The data provider
        /// </summary>
        string DataProvider { get; set; }

        /// <summary>
        /// Numeric tax office identification number of the submitting tax office, aka "Finanzamtsnummer"
        /// </summary>
        long FederalStateId { get; set; }

        /// <summary>
        /// The tax office user name (Benutzer im Finanzamt)
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// ID of a company.
        /// </summary>
        long ActiveCompanyId { get; set; }

        /// <summary>
        /// Guid of a company.
        /// </summary>
        Guid CompanyGuid { get; set; }

        /// <summary>
        /// The document's calculation date
        /// </summary>
        DateTime CalculationDate { get; set; }

        /// <summary>
        /// Is this a test?
        /// </summary>
        bool Testmerker { get; set; }

        /// <summary>
        /// Wurde der TaxCase in die Outbox gelegt?
        /// </summary>
        bool Outbox { get; set; }

        /// <summary>
        /// TransferTicket from elster
        /// </summary>
        string TransferTicket { get; }

        /// <summary>
        /// Delivery date from elster
        /// </summary>
        DateTime DeliveryDate { get; }

        /// <summary>
        /// Getter of the protocol
        /// </summary>
        string Protocol { get; }
    }
}
