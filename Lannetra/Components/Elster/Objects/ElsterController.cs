/*
 * Passes each IElsterController request on to a single ElsterWrapper, which is created from the
 * IElsterApplication given to the constructor the first time any member needs it. Most public
 * methods first check their arguments and then delegate. Outbox and Preview mark every tax case
 * with a flag and then go through the same send path as Send. SetDataProvider rejects a provider
 * that lacks a name, street, postal code or city before the wrapper sees it. Dispose releases the
 * wrapper.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    ///     Interface communication with Elster DLLs.
    /// </summary>
    public sealed class ElsterController : IElsterController, IDisposable
    {
        /// <summary>
        /// Stays null until the ElsterWrapper property is first read; all wrapper access goes
        /// through that property.
        /// </summary>
        private ElsterWrapper _elsterWrapper;

        /// <summary>
        ///     Retrieve everything what is required to know about Elster application.
        /// </summary>
        private IElsterApplication Application { get; set; }

        /// <summary>
        /// The application is stored as given and is used only when the wrapper is created.
        /// </summary>
        public ElsterController(IElsterApplication application)
        {
            Application = application;
        }

        public void Dispose()
        {
            // Because this reads the lazy property, calling Dispose before any other member
            // creates a wrapper only to dispose it.
            ElsterWrapper.Dispose();
        }

        /// <summary>
        ///     Send tax case to Elster application.
        /// </summary>
        public IEnumerable<ITaxCase> Send(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow)
        {
            // Unlike Outbox and Preview, no null check or flag is applied here; the cases go to
            // the wrapper unchanged.
            return ElsterWrapper.SendTaxCases(taxCases, expectedElsterVersion, parentWindow);
        }

        /// <summary>
        ///     Send (as move to outbox, only server version) tax case to Elster application.
        /// </summary>
        public IEnumerable<ITaxCase> Outbox(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow)
        {
            if (taxCases == null) throw new ArgumentNullException("taxCases");

            // The sequence is materialized once so that the flags are set on the same objects that
            // are sent; a lazy sequence enumerated twice could yield new objects without the flag.
            // Any element that is not a TaxCaseBase makes the cast throw InvalidCastException.
            var cases = taxCases.ToList();
            foreach (var taxCase in cases)
            {
                ((TaxCaseBase)taxCase).Outbox = true;
            }

            return ElsterWrapper.SendTaxCases(cases, expectedElsterVersion, parentWindow);
        }

        /// <summary>
        ///     Send tax case to Elster application as preview.
        /// </summary>
        public IEnumerable<ITaxCase> Preview(IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow)
        {
            if (taxCases == null) throw new ArgumentNullException("taxCases");

            // Materialized for the same reason as in Outbox, so the Preview flag stays on the
            // objects that are sent.
            var cases = taxCases.ToList();
            foreach (var taxCase in cases)
            {
                ((TaxCaseBase)taxCase).Preview = true;
            }

            return ElsterWrapper.SendTaxCases(cases, expectedElsterVersion, parentWindow);
        }

        /// <summary>
        ///     Fetch already (one or multiple) stored tax cases in Elster application.
        /// </summary>
        public IEnumerable<ITaxCase> Fetch(IEnumerable<Guid> guids)
        {
            // Uses the default value of ElsterNamespaceVersion.
            return Fetch(guids, default(ElsterNamespaceVersion));
        }

        /// <summary>
        ///     Fetch already (one or multiple) stored tax cases in Elster application.
        /// </summary>
        public IEnumerable<ITaxCase> Fetch(IEnumerable<Guid> guids, ElsterNamespaceVersion namespaceVersion)
        {
            // Only the sequence itself is checked; its Guids are passed through unchecked.
            if (guids == null) throw new ArgumentNullException("guids");

            return ElsterWrapper.Fetch(guids, namespaceVersion);
        }

        /// <summary>
        ///     Get tax case data.
        /// </summary>
        public string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(Guid company, TaxCaseType taxType, int year, int code)
        {
            // Uses the default value of ElsterNamespaceVersion.
            return GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(company, taxType, year, code,
                default(ElsterNamespaceVersion));
        }

        /// <summary>
        ///     Get tax case data.
        /// </summary>
        public string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(Guid company, TaxCaseType taxType, int year, int code, ElsterNamespaceVersion namespaceVersion)
        {
            // Each check treats the type's default as missing: an empty Guid, the zero value of
            // TaxCaseType, or year 0. Code is not checked, so 0 is accepted. ArgumentNullException
            // is thrown even though these are value types.
            if (company == default(Guid))
                throw new ArgumentNullException("company");
            if (taxType == default(TaxCaseType))
                throw new ArgumentNullException("taxType");
            if (year == default(int))
                throw new ArgumentNullException("year");

            return ElsterWrapper.GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(company, taxType, year, code, namespaceVersion); 
        }

        /// <summary>
        ///     Gets specific tax case.
        /// </summary>
        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(Guid company, TaxCaseType taxType, TaxCaseStatus status)
        {
            // Same default-value checks as above, and here a status equal to its zero value is
            // also rejected.
            if (company == default(Guid))
                throw new ArgumentNullException("company");
            if (taxType == default(TaxCaseType))
                throw new ArgumentNullException("taxType");
            if (status == default(TaxCaseStatus))
            {
                throw new ArgumentNullException("status");
            }

            return ElsterWrapper.GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(company, taxType, status);
        }

        /// <summary>
        ///     Gets specific tax case.
        /// </summary>
        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenTaxTypeAndStatus(TaxCaseType taxType, TaxCaseStatus status)
        {
            // Either parameter at its default value fails, and this overload reports it with
            // InvalidDataException rather than an argument exception.
            if (taxType == default(TaxCaseType) ||
                status == default(TaxCaseStatus))
            {
                throw new InvalidDataException("TaxType- and/or status parameter are not valid.");
            }

            return ElsterWrapper.GetTaxCaseGuidsWithGivenTaxTypeAndStatus(taxType, status);
        }

        /// <summary>
        ///     Get status of tax case.
        /// </summary>
        /// <param name="taxCase">GUID of tax case..</param>
        /// <returns>Status of tax case.</returns>
        public TaxCaseStatus GetStatus(Guid taxCase)
        {
            return ElsterWrapper.GetStatus(taxCase);
        }

        public Version ElsterVersion
        {
            // Returns a Version object, whereas GetElsterVersion returns the short version as a
            // string.
            get { return ElsterVersionTyped(); }
        }

        /// <summary>
        ///     Gets the short version string of Elster native application.
        /// </summary>
        public string GetElsterVersion()
        {
            return ElsterWrapper.GetElsterVersion();
        }

        /// <summary>
        ///     Gets the long version string of Elster native application.
        /// </summary>
        /// <returns>The long version string of Elster native application.</returns>
        public string GetElsterLongVersion()
        {
            return ElsterWrapper.GetElsterLongVersion();
        }

        public bool CurrentCertificateMatchesCertificateLastUsed(TaxCaseType taxType, Guid company)
        {
            return ElsterWrapper.CurrentCertificateMatchesCertificateLastUsed(taxType, company);
        }

        public bool CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(Guid taxCase)
        {
            return ElsterWrapper.CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(taxCase);
        }

        public ICertificateCharacteristics GetCertificateCharacteristics()
        {
            // The wrapper returns raw certificate data, which the static conversion method of the
            // ElsterWrapper type turns into ICertificateCharacteristics. The type is qualified
            // with its namespace so that it reads as the type and not as the property of the same
            // name.
            return Objects.ElsterWrapper.CastXmlToCertificateCharacteristics(ElsterWrapper.GetCertificateCharacteristics());
        }

        public DateTime? GetLastDataCollection()
        {
            return ElsterWrapper.GetLastDataCollection();
        }

        public event EventHandler<ProgressEventArgs> Progress;

        #region Private Methods

        private Version ElsterVersionTyped()
        {
            return ElsterWrapper.ElsterVersionTyped();
        }

        private ElsterWrapper ElsterWrapper
        {
            // The first read creates the wrapper from Application, and later reads reuse that
            // instance.
            get { return _elsterWrapper ?? (_elsterWrapper = new ElsterWrapper(Application)); }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void RaiseProgress(int percent)
        {
            // With no subscriber the event is null, and nothing is raised.
            if (Progress != null)
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                Progress(this, new ProgressEventArgs(percent));
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and reports only the first one that is null, empty or
        /// whitespace. For example, Name "A" with Street "  " returns (false, "Street") without
        /// checking PostalCode or City. If all four are present, it returns (true, null).
        /// </summary>
        private static Tuple<bool, string> Validate(INameAdress dataProvider)
        {
            if (string.IsNullOrWhiteSpace(dataProvider.Name))
            {
                return Tuple.Create(false, "Name");
            }
            if (string.IsNullOrWhiteSpace(dataProvider.Street))
            {
                return Tuple.Create(false, "Street");
            }
            if (string.IsNullOrWhiteSpace(dataProvider.PostalCode))
            {
                return Tuple.Create(false, "PostalCode");
            }
            if (string.IsNullOrWhiteSpace(dataProvider.City))
            {
                return Tuple.Create(false, "City");
            }
            return new Tuple<bool, string>(true, null);
        }

        #endregion

        public void SetDataProvider(IDatenBereitsteller dataProvider)
        {
            var validation = Validate(dataProvider);
            if (!validation.Item1)
            {
                // For a provider without a postal code, the message reads "PostalCode of data
                // provider is missing.", and the wrapper is never called.
                throw new InvalidDataException(string.Format(
                    CultureInfo.CurrentCulture,
                    "{0} of data provider is missing.", validation.Item2));
            }

            ElsterWrapper.SetDataProvider(dataProvider);
        }

        public IDatenBereitsteller GetDataProvider()
        {
            return ElsterWrapper.GetDataProvider();
        }

        public IEnumerable<string> GetProtocol(IEnumerable<Guid> guids)
        {
            // The Guids are passed on without a null check.
            return ElsterWrapper.GetProtocol(guids);
        }

        public IEnumerable<bool> RemoveTaxCase(IEnumerable<Guid> guids)
        {
            // One bool comes back for each removal request, as the wrapper produces it.
            return ElsterWrapper.RemoveTaxCase(guids);
        }
    }
}
