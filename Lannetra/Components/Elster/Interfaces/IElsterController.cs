using System;
using System.Collections.Generic;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// The main class taking care of all communication, updates and validation tasks.
    /// </summary>
    public interface IElsterController : IDisposable
    {
        /// <summary>
        /// Send one or more taxCases
        /// </summary>
        /// <param name="taxCases">collection of taxCase objects</param>
        /// <param name="expectedElsterVersion">will cause an error window if unexpected version is encountered</param>
        /// <param name="parentWindow">window handle of parent window</param>
        /// <returns>A single or a list of taxCases</returns>
        IEnumerable<ITaxCase> Send(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow);

        /// <summary>
        /// Send one or more taxCases to the Elster Outbox
        /// </summary>
        /// <param name="taxCases">collection of taxCase objects</param>
        /// <param name="expectedElsterVersion">will cause an error window if unexpected version is encountered</param>
        /// <param name="parentWindow">window handle of parent window</param>
        /// <returns>A single or a list of taxCases</returns>
        IEnumerable<ITaxCase> Outbox(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow);

        /// <summary>
        /// Preview of one or more taxCases
        /// </summary>
        /// <param name="taxCases">Collection of given taxCases to preview</param>
        /// <param name="expectedElsterVersion">will cause an error window if unexpected version is encountered</param>
        /// <param name="parentWindow">window handle of parent window</param>
        /// <returns>A single or a list of taxCases</returns>
        IEnumerable<ITaxCase> Preview(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow);

        /// <summary>
        /// Fetch taxcase messages from elster to the lib
        /// Get the xml with GetTaxCaseData
        /// </summary>
        /// <param name="guids">Guids to fetch from the elsterdatabase</param>
        /// <returns>A single or a list of taxCases</returns>
        IEnumerable<ITaxCase> Fetch(IEnumerable<Guid> guids);

        /// <summary>
        /// Fetch taxcase messages from elster to the lib in the given format
        /// Get the xml with GetTaxCaseData
        /// </summary>
        /// <param name="guids">Guids to fetch from the elsterdatabase</param>
        /// <param name="namespaceVersion">Version of elster api</param>
        /// <returns>A single or a list of taxCases</returns>
        IEnumerable<ITaxCase> Fetch(IEnumerable<Guid> guids, ElsterNamespaceVersion namespaceVersion);

        /// <summary>
        /// Returns the saved tax case data in the xml representation
        /// </summary>
        /// <param name="company">Company guid</param>
        /// <param name="taxType">taxtype</param>
        /// <param name="year">year of the tax case</param>
        /// <param name="code">Status of the tax case</param>
        /// <returns>xml as string</returns>
        string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(Guid company, TaxCaseType taxType, int year, int code);

        /// <summary>
        /// Returns the saved tax case data in the xml representation
        /// </summary>
        /// <param name="company">Company guid</param>
        /// <param name="taxType">taxtype</param>
        /// <param name="year">year of the tax case</param>
        /// <param name="code">Status of the tax case</param>
        /// <param name="namespaceVersion">Namespace, in which xml will be generated</param>
        /// <returns>xml as string</returns>
        string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(Guid company, TaxCaseType taxType, int year, int code, ElsterNamespaceVersion namespaceVersion);

        /// <summary>
        /// Generate a List of Guids of the taxCases
        /// If you want to get the taxCases in a certain namespace you should use the result from this method as input for IElsterController.Fetch(guids, namespaceVersion)
        /// </summary>
        /// <param name="company">the company guid of the tax owner</param>
        /// <param name="taxType">taxCaseType</param>
        /// <param name="status">Rejected/Accepted/New/All</param>
        /// <returns>a list of guids of the matching taxCases</returns>
        IEnumerable<Guid> GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(Guid company, TaxCaseType taxType, TaxCaseStatus status);

        /// <summary>
        /// Generate a List of Guids of the taxCases
        /// </summary>
        /// <param name="taxType">taxCaseType</param>
        /// <param name="status">Rejected/Accepted/New/Party/All</param>
        /// <returns>a list of guids of the matching taxCases</returns>
        IEnumerable<Guid> GetTaxCaseGuidsWithGivenTaxTypeAndStatus(TaxCaseType taxType, TaxCaseStatus status);

        /// <summary>
        /// Sets the data provider of the given datenbereitsteller
        /// </summary>
        /// <param name="dataProvider">Valid Datenbereitsteller to set</param>
        void SetDataProvider(IDatenBereitsteller dataProvider);
        
        /// <summary>
        /// Getter of the dataprovider
        /// </summary>
        /// <returns>Valid Datenbereitsteller, or null if none</returns>
        IDatenBereitsteller GetDataProvider();

        /// <summary>
        /// Return a list of all protocols from elster in XML format for the given guids
        /// </summary>
        /// <param name="guids">Specify the unique identifier(s)</param>
        /// <returns>a list of all protocols from elster in XML format</returns>
        IEnumerable<string> GetProtocol(IEnumerable<Guid> guids);

        /// <summary>
        /// Remove one or more tax cases.
        /// </summary>
        /// <param name="guids">the guids of the tax cases you want to remove</param>
        /// <returns>true or false depending on the result</returns>
        IEnumerable<bool> RemoveTaxCase(IEnumerable<Guid> guids);

        /// <summary>
        /// Return the status of the taxcase with the given guid
        /// "TaxCaseStatus" is one of the following:
        ///
        /// Default            = 0
        /// Ready              = 1
        /// WaitingForProtocol = 2
        /// Accepted           = 3
        /// Rejected           = 4
        /// PartiallyAccepted  = 5
        /// </summary>
        /// <returns>"TaxCaseStatus" is one of the following:
        /// Default            = 0
        /// Ready              = 1
        /// WaitingForProtocol = 2
        /// Accepted           = 3
        /// Rejected           = 4
        /// PartiallyAccepted  = 5
        /// </returns>
        TaxCaseStatus GetStatus(Guid taxCase);

        /// <summary>
        /// Elster controller version number
        /// </summary>
        Version ElsterVersion { get; }

        /// <summary>
        /// Get Elster controller version as string object
        /// </summary>
        /// <returns>string representation of ElsterVersion</returns>
        string GetElsterVersion();

        /// <summary>
        /// Get Elster controller version as string object, containing Build Date
        /// </summary>
        /// <returns>string representation of ElsterVersion</returns>
        string GetElsterLongVersion();

        /// <summary>
        /// nicht von aussen nutzen!
        /// </summary>
        /// <param name="taxType">taxCaseType</param>
        /// <param name="company">Company guid</param>
        /// <returns>True if the current certificate matches the one last used</returns>
        bool CurrentCertificateMatchesCertificateLastUsed(TaxCaseType taxType, Guid company);

        /// <summary>
        /// Test method to determine whether the locally installed certificate was used in sending the
        /// specific tax case, given its guid.
        /// </summary>
        /// <param name="taxCase">Specify the unique identifier of the tax case</param>
        /// <returns>True if verified, false if not verified or unknown certificate</returns>
        bool CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(Guid taxCase);

        /// <summary>
        /// Returns the characteristics of the current certificate.
        /// </summary>
        /// <returns>the characteristics of the signature and encoding certificates</returns>
        ICertificateCharacteristics GetCertificateCharacteristics();

        /// <summary>
        /// Get timestamp of last data collection from Elster. Can return NULL (no value).
        /// </summary>
        /// <returns>DateTime from last data collection</returns>
        DateTime? GetLastDataCollection();

        /// <summary>
        /// Event for Progressbar
        /// </summary>
        event EventHandler<ProgressEventArgs> Progress;
    }
}
