/*
 * Wraps a dynamically loaded Elster module so the rest of the component can use it through typed
 * methods. The module instance is created lazily on first use of ElsterModuleWrapper and held in a
 * field. Most calls pass the application's XML first, followed by tax types, statuses and
 * namespace versions converted to bridge strings. Results come back as dynamic values and are
 * converted to tax cases, GUIDs, statuses, data providers or certificate data. Any
 * RuntimeBinderException, meaning the loaded module lacks a matching member or returns an
 * unexpected type, is rethrown as FalseVersionException. Dispose releases the lazily created
 * module instance if one exists.
 */
namespace Lannetra.Components.Elster.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using global::Lannetra.Components.Elster.Interfaces;
    using Microsoft.CSharp.RuntimeBinder;

    /// <summary>
    /// Typed facade over the dynamic module. It needs an ElsterApplication instance, creates the
    /// module instance on first use and must be disposed to release that instance.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling")]
    internal class ElsterWrapper : IDisposable
    {
        /// <summary>
        /// Concrete application whose ToXml() output is the first argument of most module calls; it
        /// is set only in the constructor.
        /// </summary>
        private readonly ElsterApplication _application;

        /// <summary>
        /// Set by Dispose(bool) so that repeated Dispose calls, or the finalizer running after
        /// Dispose, do nothing more.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Holds the ElsterBase instance created on first access of ElsterModuleWrapper. It stays
        /// null until then, so Dispose has nothing to release if no module call was ever made.
        /// </summary>
        private dynamic _elsterModuleWrapper;

        /// <summary>
        /// Prefix registered with the namespace manager in CastXmlToCertificateCharacteristics; the
        /// XPath expressions are built as this prefix plus a colon plus a local name.
        /// </summary>
        private const string GetCertCharsName = "ZertifikatEigenschaften_1_0";

        /// <summary>
        /// Namespace URI bound to the prefix above; elements in the certificate XML are matched
        /// only if they are in this namespace.
        /// </summary>
        private const string GetCertChars =
            @"http://www.elster.de/EricXML/1.0/EricHoleZertifikatEigenschaften";

        // Documentation of Elster regarding the following constants.
        private const string GetCertCharacteristics = "EricHoleZertifikatEigenschaften";

        /// <summary>
        /// Child element of the root that holds the signature certificate's details; without it,
        /// CastXmlToCertificateCharacteristics returns null.
        /// </summary>
        private const string SignCertCharacteristics = "Signaturzertifikateigenschaften";

        /// <summary>
        /// Child element of the root that holds the encryption certificate's details; without it,
        /// CastXmlToCertificateCharacteristics also returns null.
        /// </summary>
        private const string EncryptCertCharacteristics = "Verschluesselungszertifikateigenschaften";

        /// <summary>
        /// Read only from the signature certificate node to decide the overall CertificateType.
        /// </summary>
        private const string CertType = "TokenTyp";

        /// <summary>
        /// Date element that is cut to its first 14 characters before parsing in
        /// GetCertificateDetails.
        /// </summary>
        private const string CertIssueDate = "AusgestelltAm";

        /// <summary>
        /// Same handling as the issue date: first 14 characters, parsed as yyyyMMddHHmmss.
        /// </summary>
        private const string CertValidUntil = "GueltigBis";

        /// <summary>
        /// Copied as raw text into Certificate.PublicKeyMd5.
        /// </summary>
        private const string CertPkMd5 = "PublicKeyMD5";

        /// <summary>
        /// Copied as raw text into Certificate.PublicKeySha1.
        /// </summary>
        private const string CertPkSha1 = "PublicKeySHA1";

        /// <summary>
        /// Its text is mapped to IdentificationType by the switch in GetCertificateDetails.
        /// </summary>
        private const string CertIdentificationType = "Identifikationsmerkmaltyp";

        /// <summary>
        /// Its text is mapped to CertificateValidationDateState; unrecognised values count as
        /// Invalid.
        /// </summary>
        private const string CertValidationDateState = "ValidierungsDatumStatus";

        // The options ZertifikatPfad and ZertifikatName are not described in the official documentation of Elster,
        // but the characteristics XML can include these values.
        private const string CertPath = "ZertifikatPfad";

        /// <summary>
        /// Read from the root element, not from a certificate node, like CertPath.
        /// </summary>
        private const string CertName = "ZertifikatName";

        /// <summary>
        /// Per-certificate flag that is true only for the exact text "true".
        /// </summary>
        private const string CertTestUse = "Testzertifikat";

        /// <summary>
        /// Returns the module's Get member of the lazily created ElsterBase. Callers invoke module
        /// methods on the result dynamically, so the member names and argument lists are checked
        /// only at run time.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "Dispose has to be called from outside")]
        public dynamic ElsterModuleWrapper
        {
            // Lazy creation means ElsterBase.ElsterProgPath is read once, on the first access, and
            // that value is passed to this instance's ElsterBase.
            get
            {
                if (_elsterModuleWrapper == null)
                {
                    _elsterModuleWrapper = new ElsterBase(
                        "Lannetra.Components.ElsterModuleWrapper.dll",
                        "Lannetra.Components.ElsterModuleWrapper.Main",
                        ElsterBase.ElsterProgPath);
                }

                // Re-evaluated on every access, so each public method reaches the module through
                // Get on the same held instance.
                return _elsterModuleWrapper.Get;
            }
        }

        /// <summary>
        /// The cast requires the concrete ElsterApplication type, because ToXml() is called on that
        /// type; any other IElsterApplication implementation makes the constructor throw
        /// InvalidCastException.
        /// </summary>
        public ElsterWrapper(IElsterApplication application)
        {
            // CC (CS - Casting): This cast is valid because of the object creation logic.
            _application = (ElsterApplication)application;
        }

        /// <summary>
        /// Sends tax cases and returns what the module reports back. taxCases must not be null, and
        /// each entry must derive from TaxCaseBase.
        /// </summary>
        public IEnumerable<ITaxCase> SendTaxCases(
            IEnumerable<ITaxCase> taxCases, Version expectedElsterVersion, IntPtr parentWindow)
        {
            // Checked here because the conversion below is a lazy iterator that would otherwise
            // fail only while the module enumerates it.
            if (taxCases == null)
            {
                throw new ArgumentNullException("taxCases");
            }

            try
            {
                // Passes the application XML, a lazily converted sequence of tax cases whose
                // TaxTypeString is filled in as it is enumerated, the expected version and the
                // parent window handle.
                dynamic callResult = ElsterModuleWrapper.SendTaxCases(
                    _application.ToXml(),
                    CastTaxCasesTypeToObjectsWithTaxTypeAsString(taxCases),
                    expectedElsterVersion,
                    parentWindow);
                // callResult is dynamic, so this static call is bound at run time. A result that
                // is not an IEnumerable<object> raises RuntimeBinderException and ends up as
                // FalseVersionException.
                return CastObjectsToTaxCasesType(callResult);
            }
            catch (ArgumentException ex)
            {
                // The module reports the failing argument's position in ParamName. A ParamName
                // that is not an integer, for example "taxCases", gives 0, while "3" gives 3.
                var argumentNumber = 0;
                // TryParse sets argumentNumber to 0 on failure, and the ternary below makes that
                // fallback explicit.
                var validArgumentNumber = int.TryParse(ex.ParamName, out argumentNumber);
                throw new ElsterDataServerException(ex.Message, validArgumentNumber ? argumentNumber : 0);
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The expected Elster version does not fit the implemented Elster version {0}",
                        expectedElsterVersion),
                    ex);
            }
        }

        /// <summary>
        /// Delegates to FetchTaxCases, which builds the full result list before returning.
        /// </summary>
        public IEnumerable<ITaxCase> Fetch(IEnumerable<Guid> guids, ElsterNamespaceVersion namespaceVersion)
        {
            try
            {
                return FetchTaxCases(guids, namespaceVersion);
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be accessed due to an unexpected error."),
                        ex);
            }
        }

        /// <summary>
        /// Returns the module's tax case data as a string for one company, tax type, year and code.
        /// The call form depends on namespaceVersion.
        /// </summary>
        public string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(
            Guid company, TaxCaseType taxType, int year, int code, ElsterNamespaceVersion namespaceVersion)
        {
            try
            {
                dynamic callResult;
                // Version 0.5 of the module's interface takes no namespace argument, so the
                // shorter overload is used for it; every other version gets its bridge string as a
                // sixth argument.
                if (namespaceVersion != ElsterNamespaceVersion.VersionZeroPointFive)
                {
                    callResult = ElsterModuleWrapper.GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(
                        _application.ToXml(),
                        company,
                        taxType.GetBridgeString(),
                        year,
                        code,
                        namespaceVersion.GetBridgeString());
                }
                else
                {
                    callResult = ElsterModuleWrapper.GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(
                        _application.ToXml(), company, taxType.GetBridgeString(), year, code);
                }

                // callResult is dynamic, so the conversion to string happens at run time; a result
                // that is not a string raises RuntimeBinderException, which is caught below.
                return callResult;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be accessed due to an unexpected error."),
                        ex);
            }
        }

        /// <summary>
        /// Asks the module for the GUIDs of one company's tax cases with the given type and status,
        /// passing both as bridge strings.
        /// </summary>
        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(
            Guid company, TaxCaseType taxType, TaxCaseStatus status)
        {
            try
            {
                dynamic callResult = ElsterModuleWrapper.GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(
                    _application.ToXml(), company, taxType.GetBridgeString(), status.GetBridgeString());
                // The dynamic result is converted to IEnumerable<Guid> on return; an incompatible
                // result type raises RuntimeBinderException here.
                return callResult;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be accessed due to an unexpected error."),
                        ex);
            }
        }

        /// <summary>
        /// Same query as above without a company filter; only the application XML, tax type and
        /// status are passed.
        /// </summary>
        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenTaxTypeAndStatus(
            TaxCaseType taxType, TaxCaseStatus status)
        {
            try
            {
                // var is dynamic here because the call target is dynamic, so the return statement
                // below performs a run-time conversion to IEnumerable<Guid>.
                var callResult = ElsterModuleWrapper.GetTaxCaseGuidsWithGivenTaxTypeAndStatus(
                    _application.ToXml(),
                    taxType.GetBridgeString(),
                    status.GetBridgeString());
                return callResult;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Tax cases for the given tax type {0} and status {1} could not be found due to an unexpected error.",
                        taxType.GetBridgeString(),
                        status.GetBridgeString()),
                    ex);
            }
        }

        /// <summary>
        /// Copies the provider's fields into a DatenBereitsteller and passes that copy's XML to the
        /// module, so dataProvider must not be null.
        /// </summary>
        public void SetDataProvider(IDatenBereitsteller dataProvider)
        {
            try
            {
                ElsterModuleWrapper.SetDataProvider(
                    this._application.ToXml(), CastIDatenBereitstellerToDatenBereitsteller(dataProvider).ToXml());
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The date provider could not be set to the Elster object due to an unexpected error."),
                    ex);
            }
        }

        [SuppressMessage(
            "Microsoft.Performance",
            "CA1804:RemoveUnusedLocals",
            MessageId = "xmlProvider")]
        public IDatenBereitsteller GetDataProvider()
        {
            try
            {
                // Assigning the dynamic result to XmlDocument is a run-time conversion; a result
                // of another type raises RuntimeBinderException and becomes FalseVersionException.
                XmlDocument xmlProvider = ElsterModuleWrapper.GetDataProvider(this._application.ToXml());
                // Missing elements in the returned XML become empty strings, not nulls; see
                // SafelySelectSingleNodeText.
                return CastXmlDocumentToIDatenBereitsteller(xmlProvider);
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture, 
                        "The data provider could not be read from the Elster object due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Returns the module's protocol texts for the given tax case GUIDs; guids must not be
        /// null.
        /// </summary>
        public IEnumerable<string> GetProtocol(IEnumerable<Guid> guids)
        {
            if (guids == null)
            {
                throw new ArgumentNullException("guids");
            }

            try
            {
                // The GUID sequence is passed as is, so the order and count of results depend on
                // the module.
                dynamic callResult = ElsterModuleWrapper.GetProtocol(this._application.ToXml(), guids);
                return callResult;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Tax case protocols for the given guids could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Asks the module to remove the given tax cases and returns its per-call boolean results;
        /// guids must not be null.
        /// </summary>
        public IEnumerable<bool> RemoveTaxCase(IEnumerable<Guid> guids)
        {
            if (guids == null)
            {
                throw new ArgumentNullException("guids");
            }

            try
            {
                dynamic callResult = ElsterModuleWrapper.RemoveTaxCase(_application.ToXml(), guids);
                return callResult;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be removed due to an unexpected error."),
                        ex);
            }
        }

        /// <summary>
        /// Maps the module's status text to TaxCaseStatus, falling back to Unknown instead of
        /// throwing.
        /// </summary>
        public TaxCaseStatus GetStatus(Guid taxCase)
        {
            try
            {
                // The dynamic result is converted to string at run time; a non-string result
                // raises RuntimeBinderException.
                string callResult = ElsterModuleWrapper.GetStatus(_application.ToXml(), taxCase);
                TaxCaseStatus taxCaseStatus;
                // Enum.TryParse with ignoreCase false needs the exact member name, so "Accepted"
                // parses but "accepted" or a null result gives Unknown. Enum.TryParse also accepts
                // numeric strings.
                return Enum.TryParse(callResult, false, out taxCaseStatus) ? taxCaseStatus : TaxCaseStatus.Unknown;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be removed due to an unexpected error."),
                        ex);
            }
        }

        /// <summary>
        /// Checks for the program path and executable first, so a missing installation gives
        /// ElsterNotFoundException rather than a module load failure.
        /// </summary>
        public Version ElsterVersionTyped()
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return Version.Parse(ElsterModuleWrapper.GetElsterLongVersion());
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster version could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Returns the module's short version text unchanged, after the same installation check.
        /// </summary>
        public string GetElsterVersion()
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return ElsterModuleWrapper.GetElsterVersion();
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster version could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Returns the raw long version text; ElsterVersionTyped parses the same call's result into
        /// a Version.
        /// </summary>
        public string GetElsterLongVersion()
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return ElsterModuleWrapper.GetElsterLongVersion();
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster long version could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Asks the module whether the current certificate matches the one last used for this tax
        /// type and company, after the installation check.
        /// </summary>
        public bool CurrentCertificateMatchesCertificateLastUsed(TaxCaseType taxType, Guid company)
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                // The dynamic result is converted to bool on return; a non-boolean result raises
                // RuntimeBinderException.
                return ElsterModuleWrapper.CurrentCertificateMatchesCertificateLastUsed(
                    _application.ToXml(), taxType.GetBridgeString(), company);
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster certificate informations could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Per-tax-case variant of the certificate comparison above.
        /// </summary>
        public bool CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(Guid taxCase)
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return ElsterModuleWrapper.CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(
                    _application.ToXml(), taxCase);
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster certificate informations could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Returns the module's raw certificate XML; CastXmlToCertificateCharacteristics turns such
        /// a document into typed certificate data.
        /// </summary>
        public XmlDocument GetCertificateCharacteristics()
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return ElsterModuleWrapper.GetCertificateCharacteristics(this._application.ToXml());
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster certificate characteristics could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// The dynamic result converts to DateTime?, so a null result gives null.
        /// </summary>
        public DateTime? GetLastDataCollection()
        {
            ThrowElsterNotFoundExceptionIfElsterModuleIsMissing();

            try
            {
                return ElsterModuleWrapper.GetLastDataCollection(this._application.ToXml());
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The Elster last data collection could not be accessed due to an unexpected error."),
                    ex);
            }
        }

        /// <summary>
        /// Casts from the Elster XML structure to the <see cref="ICertificateCharacteristics"/>. 
        /// </summary>
        /// <param name="certificateCharacteristics">Certificate characteristics Xml from Elster.</param>
        /// <returns>A new instance of the interface <see cref="ICertificateCharacteristics"/>.</returns>
        internal static ICertificateCharacteristics CastXmlToCertificateCharacteristics(
            XmlDocument certificateCharacteristics)
        {
            // A missing document yields null, just as a document without the expected elements
            // does further down.
            if (certificateCharacteristics == null)
            {
                return null;
            }

            // Uses the document's own name table so the prefix lookups resolve against the same
            // atomised names as the parsed elements.
            var nsmgrCertChars = new XmlNamespaceManager(certificateCharacteristics.NameTable);
            nsmgrCertChars.AddNamespace(GetCertCharsName, GetCertChars);

            var scheme = GetCertCharsName + ":";

            // Path relative to the document node, so this matches only a root element with that
            // name in the registered namespace.
            var nodeCertificateCharacteristics =
                certificateCharacteristics.SelectSingleNode(scheme + GetCertCharacteristics, nsmgrCertChars);
            // Each of the three required nodes leads to a null result when absent, so callers
            // cannot tell which part was missing.
            if (nodeCertificateCharacteristics == null)
            {
                return null;
            }

            // Both certificate nodes are looked up as direct children of the root element.
            var nodeSignatureCert = nodeCertificateCharacteristics.SelectSingleNode(scheme + SignCertCharacteristics, nsmgrCertChars);
            if (nodeSignatureCert == null)
            {
                return null;
            }

            // Dates, hashes, identification type, validation state and test flag are read the same
            // way for both certificates.
            var signatureCertificate = GetCertificateDetails(nodeSignatureCert, scheme, nsmgrCertChars);

            var nodeEncodingCert = nodeCertificateCharacteristics.SelectSingleNode(scheme + EncryptCertCharacteristics, nsmgrCertChars);
            if (nodeEncodingCert == null)
            {
                return null;
            }

            var encodingCertificate = GetCertificateDetails(nodeEncodingCert, scheme, nsmgrCertChars);

            // The token type is read only from the signature certificate; the encryption
            // certificate's value is ignored.
            CertificateType type;
            var nodeCertType = nodeSignatureCert.SelectSingleNode(scheme + CertType, nsmgrCertChars);
            if (nodeCertType == null || string.IsNullOrWhiteSpace(nodeCertType.InnerText))
            {
                type = CertificateType.Unknown;
            }
            else
            {
                // Exact, case-sensitive match: "Stick" gives Stick, while any other non-blank text
                // such as "stick" or "Soft" gives Software.
                type = nodeCertType.InnerText == "Stick" ? CertificateType.Stick : CertificateType.Software;
            }

            // Path and name are optional and default to empty strings, never null.
            var certificatePath = string.Empty;
            var nodeCertificatePath = nodeCertificateCharacteristics.SelectSingleNode(scheme + CertPath, nsmgrCertChars);
            if (nodeCertificatePath != null)
            {
                certificatePath = nodeCertificatePath.InnerText;
            }

            var certificateName = string.Empty;
            var nodeCertificateName = nodeCertificateCharacteristics.SelectSingleNode(scheme + CertName, nsmgrCertChars);
            if (nodeCertificateName != null)
            {
                certificateName = nodeCertificateName.InnerText;
            }

            return new CertificateCharacteristics
                   {
                       SignatureCertificate = signatureCertificate,
                       EncodingCertificate = encodingCertificate,
                       Type = type,
                       CertificatePath = certificatePath,
                       CertificateName = certificateName
                   };
        }

        /// <summary>
        /// Transform the current Elster XML structure to the specific certificate.
        /// </summary>
        /// <param name="nodeCertificate">The certificate xml node.</param>
        /// <param name="scheme">Namespace default value from Elster's structure variable GetCertCharsName</param>
        /// <param name="nsmgrCertChars">XML namespace manager.</param>
        /// <returns>A <see cref="Certificate"/> with all read references from Elster structure.</returns>
        private static Certificate GetCertificateDetails(
            XmlNode nodeCertificate,
            string scheme,
            XmlNamespaceManager nsmgrCertChars)
        {
            // Each field is set only when its element is present; absent elements leave the
            // Certificate defaults in place.
            var result = new Certificate();
            var nodeCertIssueDate = nodeCertificate.SelectSingleNode(scheme + CertIssueDate, nsmgrCertChars);
            if (nodeCertIssueDate != null)
            {
                // Handling for ULONGLONG: 20110409153710 [+ ZZZZ]
                var strDateTime = nodeCertIssueDate.InnerText;
                // Values shorter than 14 characters are skipped. Longer values keep only the first
                // 14, so "20110409153710+0200" becomes "20110409153710" and parses to 9 April
                // 2011, 15:37:10, with the offset discarded.
                if (strDateTime.Length >= 14)
                {
                    strDateTime = strDateTime.Substring(0, 14);
                    // The result has DateTimeKind.Unspecified because no offset or style is
                    // applied.
                    result.IssueDate = GetDateFromString(strDateTime);
                }
            }

            var nodeCertValidUntil = nodeCertificate.SelectSingleNode(scheme + CertValidUntil, nsmgrCertChars);
            if (nodeCertValidUntil != null)
            {
                // Handling for ULONGLONG: 20110409153710 [+ ZZZZ]
                var strDateTime = nodeCertValidUntil.InnerText;
                // Same truncation and parsing as for the issue date.
                if (strDateTime.Length >= 14)
                {
                    strDateTime = strDateTime.Substring(0, 14);
                    result.ValidUntil = GetDateFromString(strDateTime);
                }
            }

            // Hash texts are copied verbatim, without trimming or case changes.
            var nodeCertPkMd5 = nodeCertificate.SelectSingleNode(scheme + CertPkMd5, nsmgrCertChars);
            if (nodeCertPkMd5 != null)
            {
                result.PublicKeyMd5 = nodeCertPkMd5.InnerText;
            }

            var nodeCertPkSha1 = nodeCertificate.SelectSingleNode(scheme + CertPkSha1, nsmgrCertChars);
            if (nodeCertPkSha1 != null)
            {
                result.PublicKeySha1 = nodeCertPkSha1.InnerText;
            }

            var nodeCertIdenticationType = nodeCertificate.SelectSingleNode(scheme + CertIdentificationType, nsmgrCertChars);
            if (nodeCertIdenticationType != null)
            {
                // Exact, case-sensitive matches; any other text, including an empty element, maps
                // to Unknown.
                switch (nodeCertIdenticationType.InnerText)
                {
                    case "Steuernummer":
                        result.IdentType = IdentificationType.TaxIdent;
                        break;
                    case "Identifikationsnummer":
                        result.IdentType = IdentificationType.Identification;
                        break;
                    // The element text "BZStNummer" is mapped to the enum member BUStNummer.
                    case "BZStNummer":
                        result.IdentType = IdentificationType.BUStNummer;
                        break;
                    case "Bearbeiternummer":
                        result.IdentType = IdentificationType.EditorNumber;
                        break;
                    default:
                        result.IdentType = IdentificationType.Unknown;
                        break;
                }
            }

            var nodeCertValidationDateState = nodeCertificate.SelectSingleNode(scheme + CertValidationDateState, nsmgrCertChars);
            if (nodeCertValidationDateState != null)
            {
                // Only the three listed texts map to their own states; anything else is treated as
                // Invalid.
                switch (nodeCertValidationDateState.InnerText)
                {
                    case "Valid":
                        result.ValidationDateState = CertificateValidationDateState.Valid;
                        break;
                    case "InvalidityClose":
                        result.ValidationDateState = CertificateValidationDateState.InvalidityClose;
                        break;
                    case "Invalid":
                        result.ValidationDateState = CertificateValidationDateState.Invalid;
                        break;
                    default:
                        result.ValidationDateState = CertificateValidationDateState.Invalid;
                        break;
                }
            }

            var nodeCertTestUse = nodeCertificate.SelectSingleNode(scheme + CertTestUse, nsmgrCertChars);
            if (nodeCertTestUse != null)
            {
                // String.Equals is ordinal and case-sensitive, so "True" or "1" give false.
                result.TestUse = nodeCertTestUse.InnerText.Equals("true");
            }

            return result;
        }

        /// <summary>
        /// Casts a string to a specific DateTime. First it checks for a shorter (date only) version.
        /// </summary>
        /// <param name="valueDateTime">String of a DateTime.</param>
        /// <returns>Specific DateTime.</returns>
        private static DateTime GetDateFromString(string valueDateTime)
        {
            // MinValue is the result for null, empty, unsupported lengths and unparsable text
            // alike.
            var dateTimeValue = DateTime.MinValue;

            if (!string.IsNullOrEmpty(valueDateTime))
            {
                // The second argument enables user overrides for the culture; the formats below
                // are pure digit patterns.
                IFormatProvider ifp = new CultureInfo("de-DE", true);
                // Only lengths 8 and 14 are tried. For example "20110409" parses as a date at
                // midnight, while a 10-character value stays MinValue.
                if (valueDateTime.Length == 8 && !DateTime.TryParseExact(valueDateTime, "yyyyMMdd", ifp, DateTimeStyles.None, out dateTimeValue))
                {
                    dateTimeValue = DateTime.MinValue;
                }

                // On failure TryParseExact already sets dateTimeValue to default(DateTime), which
                // equals MinValue, and the assignment restates that value.
                if (valueDateTime.Length == 14 && !DateTime.TryParseExact(valueDateTime, "yyyyMMddHHmmss", ifp, DateTimeStyles.None, out dateTimeValue))
                {
                    dateTimeValue = DateTime.MinValue;
                }
            }

            return dateTimeValue;
        }

        /// <summary>
        /// Checks the presence of the Elster application, throws an Exception if not present.
        /// </summary>
        private static void ThrowElsterNotFoundExceptionIfElsterModuleIsMissing()
        {
            // ElsterBase.ElsterProgPath is read here, so the check reflects its current value
            // rather than the one captured when the module was created.
            if (string.IsNullOrEmpty(ElsterBase.ElsterProgPath))
            {
                throw new ElsterNotFoundException(
                    "While accessing the Elster version the Elster program path is missing.");
            }

            // The executable is looked for directly in the program path; a present path without
            // that file still throws.
            if (!File.Exists(Path.Combine(ElsterBase.ElsterProgPath, "LxElster.exe")))
            {
                throw new ElsterNotFoundException(
                    "While accessing the Elster version the 'Elster.exe' is missing.");
            }
        }

        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity")]
        private IEnumerable<ITaxCase> FetchTaxCases(IEnumerable<Guid> guids, ElsterNamespaceVersion namespaceVersion)
        {
            // The list is filled completely before returning, so any failure in the loop discards
            // all entries converted so far.
            try
            {
                var taxCases = new List<ITaxCase>();

                dynamic callResult;
                // As in GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate, version 0.5 uses
                // the overload without a namespace argument.
                if (namespaceVersion != ElsterNamespaceVersion.VersionZeroPointFive)
                {
                    callResult = ElsterModuleWrapper.Fetch(this._application.ToXml(), guids, namespaceVersion.GetBridgeString());
                }
                else
                {
                    callResult = ElsterModuleWrapper.Fetch(this._application.ToXml(), guids);
                }

                // Each returned object is accessed by member name, so a missing property on an
                // item raises RuntimeBinderException and becomes FalseVersionException.
                foreach (var taxCaseObject in callResult)
                {
                    // An unknown type string throws InvalidEnumArgumentException, which is not
                    // caught here and ends the whole fetch.
                    TaxCaseType taxCaseType = TransformToTaxCaseType(taxCaseObject.TaxTypeString);
                    // Only entries whose type string maps to LohnsteuerBescheinigung are turned
                    // into LstbTaxCase objects.
                    if (taxCaseType == TaxCaseType.LohnsteuerBescheinigung)
                    {
                        // A null CalculationDate or DeliveryDate becomes default(DateTime), 1
                        // January 0001. UserName takes the company name, ActiveCompanyId takes the
                        // company id, and Outbox is always false for fetched cases.
                        taxCases.Add(
                            new LstbTaxCase
                            {
                               TaxCaseGuid = taxCaseObject.TaxCaseGuid,
                               TaxCase = taxCaseObject.TaxCaseData,
                               TaxStatus = TransformToTaxCaseStatus(taxCaseObject.TaxStatusString),
                               TaxType = TransformToTaxCaseType(taxCaseObject.TaxTypeString),
                               TaxTypeString = taxCaseObject.TaxTypeString,
                               TaxNumber = taxCaseObject.TaxNumber,
                               TaxIdentNumber = taxCaseObject.TaxIdentNumber,
                               DataProvider = taxCaseObject.DataProvider,
                               FederalStateId = taxCaseObject.FederalStateId,
                               UserName = taxCaseObject.CompanyName,
                               ActiveCompanyId = taxCaseObject.CompanyId,
                               CompanyGuid = taxCaseObject.CompanyGuid,
                               CalculationDate = taxCaseObject.CalculationDate ?? new DateTime(),
                               Outbox = false,
                               TransferTicket = taxCaseObject.TransferTicket,
                               DeliveryDate = taxCaseObject.DeliveryDate ?? new DateTime(),
                               Protocol = taxCaseObject.Protocol
                            });
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                }

                return taxCases;
            }
            catch (RuntimeBinderException ex)
            {
                // CA (CS - Catch exception): Method itself creates exception. InnerException is the uncaught exception.
                throw new FalseVersionException(
                        string.Format(
                                CultureInfo.CurrentCulture,
                                "Tax cases for the given guids could not be accessed due to data type version mismatch."),
                        ex);
            }
        }

        /// <summary>
        /// Casts the variable type <see cref="TaxCaseType"/> to the bridge usable string.
        /// Sets the <see cref="TaxCaseBase.TaxTypeString"/> to get the string out of the <see cref="TaxCaseType"/>.
        /// </summary>
        /// <param name="taxCases">List of arbitrary TaxCases.</param>
        /// <returns>The extended arbitrary TaxCases.</returns>
        private static IEnumerable<object> CastTaxCasesTypeToObjectsWithTaxTypeAsString(IEnumerable<ITaxCase> taxCases)
        {
            // Iterator method: nothing runs until the module enumerates the result, and each
            // enumeration writes TaxTypeString on the caller's objects again.
            foreach (var taxCase in taxCases)
            {
                // Entries that are null or not TaxCaseBase fail the as-cast, and both cases throw
                // ArgumentNullException naming the whole sequence.
                var currentTaxCase = taxCase as TaxCaseBase;
                if (currentTaxCase == null)
                {
                    throw new ArgumentNullException("taxCases");
                }

                // Stores the bridge form of the enum on the object itself, which mutates the
                // caller's tax case instances.
                currentTaxCase.TaxTypeString = taxCase.TaxType.GetBridgeString();
                yield return currentTaxCase;
            }
        }

        /// <summary>
        /// Cast the variable type <see cref="IEnumerable"/> to <see cref="ITaxCase"/>.
        /// </summary>
        /// <param name="registeredSendCases">Return from Elster interface as IEnumerable.</param>
        /// <returns>Returns an IEnumerable of <see cref="ITaxCase"/>.</returns>
        private static IEnumerable<ITaxCase> CastObjectsToTaxCasesType(IEnumerable<object> registeredSendCases)
        {
            // Cast is lazy, so an element that is not an ITaxCase raises InvalidCastException only
            // when the caller enumerates the returned sequence.
            return registeredSendCases.Cast<ITaxCase>();
        }

        /// <summary>
        /// Cast to Designated Interface <see cref="IDatenBereitsteller"/>.
        /// </summary>
        /// <param name="dataProvider">Arbitrary data provider.</param>
        /// <returns>Dynamic DatenBereitsteller with reference to the <see cref="IDatenBereitsteller"/> interface.</returns>
        private static DatenBereitsteller CastIDatenBereitstellerToDatenBereitsteller(IDatenBereitsteller dataProvider)
        {
            // Field-by-field copy into the concrete type that provides ToXml(); dataProvider must
            // not be null.
            return new DatenBereitsteller
                   {
                       Name = dataProvider.Name,
                       NameSecondLine = dataProvider.NameSecondLine,
                       Street = dataProvider.Street,
                       StreetNumber = dataProvider.StreetNumber,
                       PostalCode = dataProvider.PostalCode,
                       City = dataProvider.City,
                       Telephone = dataProvider.Telephone,
                       Email = dataProvider.Email,
                       Web = dataProvider.Web,
                       ProviderIsCompany = dataProvider.ProviderIsCompany
                   };
        }

        /// <summary>
        /// Cast from XMLDocument to Designated Interface <see cref="IDatenBereitsteller"/>.
        /// </summary>
        /// <param name="doc">Recieved Dataprovider XML.</param>
        /// <returns>The specific interface <see cref="IDatenBereitsteller"/>.</returns>
        private static IDatenBereitsteller CastXmlDocumentToIDatenBereitsteller(XmlDocument doc)
        {
            // Each XPath "//Name" style query takes the first element with that local name
            // anywhere in the document, without namespace handling. Missing elements give empty
            // strings, and doc must not be null.
            return new DatenBereitsteller
                   {
                       Name = SafelySelectSingleNodeText(doc, "//Name"),
                       NameSecondLine = SafelySelectSingleNodeText(doc, "//NameSecondLine"),
                       Street = SafelySelectSingleNodeText(doc, "//Street"),
                       StreetNumber = SafelySelectSingleNodeText(doc, "//StreetNumber"),
                       PostalCode = SafelySelectSingleNodeText(doc, "//PostalCode"),
                       City = SafelySelectSingleNodeText(doc, "//City"),
                       Telephone = SafelySelectSingleNodeText(doc, "//Telephone"),
                       Email = SafelySelectSingleNodeText(doc, "//Email"),
                       Web = SafelySelectSingleNodeText(doc, "//Web"),
                       ProviderIsCompany = SafelySelectSingleNodeText(
                           doc, "//ProviderIsCompany").ToLower(CultureInfo.CurrentCulture) == "true" 
                                               || SafelySelectSingleNodeText(doc, "//ProviderIsCompany") == "1"
                   };
        }

        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity")]
        private static TaxCaseType TransformToTaxCaseType(string taxCaseTypeAsString)
        {
            // Exact, case-sensitive match on the module's short type codes; "Default" maps to
            // Unknown, and any other string, including null, throws.
            switch (taxCaseTypeAsString)
            {
                case "UStVA":
                    return TaxCaseType.UmsatzsteuerAnmeldung;
                case "LStA":
                    return TaxCaseType.LohnsteuerAnmeldung;
                case "LStB":
                    return TaxCaseType.LohnsteuerBescheinigung;
                case "UStDV":
                    return TaxCaseType.UmsatzsteuerSondervorauszahlung;
                case "EStE":
                    return TaxCaseType.Einkommensteuererklaerung;
                case "Zm":
                    return TaxCaseType.ZusammenfassendeMeldung;
                case "Ebilanz":
                    return TaxCaseType.Gewinnermittlung;
                case "EueR":
                    return TaxCaseType.Einnahmeuberschussrechnung;
                case "ElstamAn":
                    return TaxCaseType.ElStAMAnmeldung;
                case "ElstamAb":
                    return TaxCaseType.ElStAMAbmeldung;
                case "ElstamUm":
                    return TaxCaseType.ElStAMUmmeldung;
                case "ElstamAenListAbh":
                    return TaxCaseType.ElStAMAenderungslisteAbhAngaben;
                case "UstE":
                    return TaxCaseType.Umsatzsteuererklaerung;
                case "Default":
                    return TaxCaseType.Unknown;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Invalid TaxCaseType");
            }
        }

        private static TaxCaseStatus TransformToTaxCaseStatus(string taxCaseStatusAsString)
        {
            // Exact, case-sensitive match on status names; null or unlisted names throw instead of
            // mapping to Unknown.
            switch (taxCaseStatusAsString)
            {
                case "Accepted":
                    return TaxCaseStatus.Accepted;
                case "Ready":
                    return TaxCaseStatus.Ready;
                case "Rejected":
                    return TaxCaseStatus.Rejected;
                // Both the waiting-for-protocol and delayed texts collapse into the single Delayed
                // state.
                case "WaitingForProtocol":
                case "Delayed":
                    return TaxCaseStatus.Delayed;
                case "PartiallyAccepted":
                    return TaxCaseStatus.PartiallyAccepted;
                case "Default":
                    return TaxCaseStatus.Unknown;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Invalid TaxCaseStatus");
            }
        }

        private static string SafelySelectSingleNodeText(XmlDocument xmlDoc, string name)
        {
            // Empty string is the result both when the node is absent and when an XmlException
            // occurs, so callers never receive null.
            var nodeText = "";
            try
            {
                // The expression is evaluated against the whole document, so absolute paths such
                // as "//Name" work regardless of where the element sits.
                var node = xmlDoc.SelectSingleNode(name);
                if (node != null)
                {
                    nodeText = node.InnerText;
                }
            }
            catch (XmlException)
            {
                nodeText = "";
            }

            return nodeText;
        }

        /// <summary>
        /// Disposes objects managed by this <see cref="ElsterWrapper"/>.
        /// </summary>
        public void Dispose()
        {
            // Disposes managed state and then removes this object from the finalization queue, so
            // the finalizer does not run afterwards.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes objects managed by this <see cref="ElsterWrapper"/>.
        /// </summary>
        /// <param name="disposing">The value indicating whether the managed resources are to be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated calls harmless: only the first call can dispose the module instance.
            if (this._disposed)
            {
                return;
            }

            // The module instance is released only on an explicit Dispose; the finalizer path
            // passes false and touches no other managed object.
            if (disposing)
            {
                // Null when ElsterModuleWrapper was never accessed, in which case there is nothing
                // to release.
                if (_elsterModuleWrapper != null)
                {
                    // Dispose is bound dynamically on the held ElsterBase instance.
                    _elsterModuleWrapper.Dispose();
                }
            }

            this._disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was not called, and only marks the object as disposed without
        /// touching the module instance.
        /// </summary>
        ~ElsterWrapper()
        {
            this.Dispose(false);
        }
    }
}
