/*
 * Builds an XBRL instance document for an electronic balance sheet filing from the in-memory GCD,
 * GAAP, reconciliation, statement-of-changes, proof-of-accounts and shareholder repositories.
 * CreateReport is the only public entry point: it fills the static namespace and fiscal-date
 * fields, then runs the section writers in a fixed order, each appending elements under the root
 * that the header step created. Facts point to contexts by id, so the context ids set in the
 * header must exist before any fact is written. Statement-of-changes and equity-account facts get
 * their own dimensional contexts, which are built beside them. All state is held in static fields
 * and reset on each CreateReport call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using EBalanceBusinessLogic;
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.DataTransferObject;
using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using Valvavel.Core.Diagnostics.Tracking;

namespace EBalanceWriter
{
	/// <summary>
	/// Stateless apart from the static namespace, context-id and fiscal-date fields below, which
	/// CreateReport sets before any writer reads them.
	/// </summary>
	public static class Writer
	{
		#region fields

		#region namespace

		/// <summary>
		/// Default XBRL instance namespace; root, context, period, entity and unit elements are
		/// created in it.
		/// </summary>
		private static XNamespace? _namespace;
		private static XNamespace? _namespaceLink;
		private static XNamespace? _namespaceXsi;
		private static XNamespace? _namespaceIso4217;
		private static XNamespace? _namespaceEbanz;
		private static XNamespace? _namespaceXlink;
		private static XNamespace? _namespaceDim;
		private static XNamespace? _namespaceHtml;
		private static XNamespace? _namespaceRoleLink;
		private static XNamespace? _namespaceRoleFootnote;
		private static XNamespace? _namespaceArcroleFootnote;

		#endregion

		/// <summary>
		/// Id of the instant context, "I-" plus the year of the balance sheet closing date; set in
		/// WriteReportHeader and used as contextRef for every instant fact.
		/// </summary>
		private static string? _contextInstant;
		/// <summary>
		/// Id of the duration context, "D-" plus the year of the fiscal year end; set in
		/// WriteReportHeader and used as contextRef for every duration fact.
		/// </summary>
		private static string? _contextDuration;
		/// <summary>
		/// Start and end of the fiscal year; they become the startDate and endDate of the duration
		/// context and of every dimensional context built by CreatePeriodContext.
		/// </summary>
		private static DateTime _fiscalYearStart;
		private static DateTime _fiscalYearEnd;
		/// <summary>
		/// Balance sheet closing date, written as the date of the instant context.
		/// </summary>
		private static DateTime _fiscalYearReport;

		#endregion
		#region methods

		/// <summary>
		/// Assigns every namespace field; must run before any writer, because all element and
		/// attribute names are built from these fields.
		/// </summary>
		private static void InitNamespaces() {
			// define namespace (default namespace xbrl)
			_namespace = XNamespace.Get("http://www.xbrl.org/2003/instance");
			_namespaceLink = XNamespace.Get("http://www.xbrl.org/2003/linkbase");
			_namespaceXsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
			_namespaceIso4217 = XNamespace.Get("http://www.xbrl.org/2003/iso4217");
			_namespaceEbanz = XNamespace.Get("http://www.ebundesanzeiger.de/xbrl");
			_namespaceXlink = XNamespace.Get("http://www.w3.org/1999/xlink");
			_namespaceDim = XNamespace.Get("http://xbrl.org/2006/xbrldi");
			_namespaceHtml = XNamespace.Get("http://www.w3.org/1999/xhtml");
			_namespaceRoleLink = XNamespace.Get("http://www.xbrl.org/2003/role/link");
			_namespaceRoleFootnote = XNamespace.Get("http://www.xbrl.org/2003/role/footnote");
			_namespaceArcroleFootnote = XNamespace.Get("http://www.xbrl.org/2003/arcrole/fact-footnote");
		}

		/// <summary>
		/// Reads the three period values from the GCD repository as text in exact "dd.MM.yyyy" form
		/// and falls back to BasicData when the element is missing or the text does not parse.
		/// </summary>
		private static void InitFiscalYearDate() {
			// Set Fiscal Year Start and End Date
			GcdElement? gcdFiscalYearBegin = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearBegin");
			// TryParseExact writes the field even when it fails, so on failure the fallback
			// assignment below overwrites it.
			if (gcdFiscalYearBegin == null || !DateTime.TryParseExact((string)gcdFiscalYearBegin.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _fiscalYearStart)) {
				_fiscalYearStart = BasicData.FiscalYearBegin;
			}
			GcdElement? gcdFiscalYearEnd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearEnd");
			if (gcdFiscalYearEnd == null || !DateTime.TryParseExact((string)gcdFiscalYearEnd.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _fiscalYearEnd)) {
				_fiscalYearEnd = BasicData.FiscalYearEnd;
			}
			// The closing date has no fallback of its own and takes the fiscal year end from
			// BasicData.
			GcdElement? gcdFiscalYearReport = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDate");
			if (gcdFiscalYearReport == null || !DateTime.TryParseExact((string)gcdFiscalYearReport.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _fiscalYearReport)) {
				_fiscalYearReport = BasicData.FiscalYearEnd;
			}
		}

		/// <summary>
		/// Runs each section writer in turn and records a tracker checkpoint after each one, so the
		/// scope shows how long each section took.
		/// </summary>
		public static XDocument CreateReport() {
			XDocument report = new();
			using ITrackerScope scope = Track.Scopes["EBalanceCenter.Writer"].Start("Writer::CreateReport()");
			// Namespaces and dates must be set first: the header reads the dates for its context
			// ids and every writer reads the namespace fields.
			InitNamespaces();
			InitFiscalYearDate();
			// The header creates report.Root; every later writer appends under the root and does
			// nothing when it is missing.
			WriteReportHeader(report);
			scope.Check("WriteReportHeader");
			WriteGcdData(report);
			scope.Check("WriteGcdData");
			WriteGaapData(report);
			scope.Check("WriteGaapData");
			WriteReconciliations(report);
			scope.Check("WriteReconciliations");
			WriteStatementOfChanges(report);
			scope.Check("WriteStatementOfChanges");
			WriteProofOfAccounts(report);
			scope.Check("WriteProofOfAccounts");
			WriteSupplementBalance(report);
			scope.Check("WriteSupplementBalance");
			WriteCommercialPartnerships(report);
			scope.Check("WriteCommercialPartnerships");
			return report;
		}

		/// <summary>
		/// Writes the report header.
		/// </summary>
		/// <param name="report">The report.</param>
		private static void WriteReportHeader(XDocument report) {
			// Context ids are set before anything else, because the contexts below and all later
			// facts refer to them.
			if (report != null) {
				// For a fiscal year ending in year Y the ids become "D-Y" and, with a closing date
				// in the same year, "I-Y".
				_contextDuration = "D-" + _fiscalYearEnd.Year;
				_contextInstant = "I-" + _fiscalYearReport.Year;

				//report header ////////////////
				XElement reportHeader = new(_namespace + "xbrl");
				// Declares the fixed prefixes on the root so that qualified names and the
				// "iso4217:EUR" measure text can be resolved.
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "link", _namespaceLink!));
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "xsi", _namespaceXsi!));
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "iso4217", _namespaceIso4217!));
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "ebanz", _namespaceEbanz!));
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "xlink", _namespaceXlink!));
				reportHeader.Add(new XAttribute(XNamespace.Xmlns + "xbrldi", _namespaceDim!));
				// The GAAP and GCD prefixes come from the taxonomy loaded in the repositories and
				// are only declared when a namespace is present.
				if (GaapElementsRepository.Instance.GaapNamespace != null) {
					reportHeader.Add(new XAttribute(XNamespace.Xmlns + "de-gaap-ci", GaapElementsRepository.Instance.GaapNamespace));
				}

				// The branch prefix is only declared when an industry other than Default is chosen
				// and a branch namespace is loaded.
				if (GcdElementsRepository.Instance.GetIndustries() != Industries.Default && GaapElementsRepository.Instance.BranchNamespace != null) {
					reportHeader.Add(new XAttribute(XNamespace.Xmlns + "de-bra", GaapElementsRepository.Instance.BranchNamespace));
				}

				if (GcdElementsRepository.Instance.GcdNamespace != null) {
					reportHeader.Add(new XAttribute(XNamespace.Xmlns + "de-gcd", GcdElementsRepository.Instance.GcdNamespace));
				}

				report.Add(reportHeader);

				// The GCD shell schema is always referenced; the taxonomy version string fills
				// both placeholders of the path.
				reportHeader.Add(new XElement(_namespaceLink + "schemaRef", new XAttribute(_namespaceXlink + "type", "simple"), new XAttribute(_namespaceXlink + "href", string.Format(CultureInfo.InvariantCulture, "http://www.xbrl.de/taxonomies/de-gcd-{0}/de-gcd-{0}-shell.xsd", BasicData.TaxonomyDateVersion))));
				// Exactly one GAAP schema is referenced: the generic fiscal shell for Default
				// industry, otherwise the branch shell.
				if (GcdElementsRepository.Instance.GetIndustries() == Industries.Default) {
					reportHeader.Add(new XElement(_namespaceLink + "schemaRef", new XAttribute(_namespaceXlink + "type", "simple"), new XAttribute(_namespaceXlink + "href", string.Format(CultureInfo.InvariantCulture, "http://www.xbrl.de/taxonomies/de-gaap-ci-{0}/de-gaap-ci-{0}-shell-fiscal.xsd", BasicData.TaxonomyDateVersion))));
				}
				else {
					reportHeader.Add(new XElement(_namespaceLink + "schemaRef", new XAttribute(_namespaceXlink + "type", "simple"), new XAttribute(_namespaceXlink + "href", string.Format(CultureInfo.InvariantCulture, "http://www.xbrl.de/taxonomies/de-bra-{0}/de-bra-{0}-shell-fiscal.xsd", BasicData.TaxonomyDateVersion))));
				}

				// The instant context carries the closing date, and the duration context below
				// carries the fiscal year start and end.
				XElement contextInstant = new(_namespace + "context", new XAttribute("id", _contextInstant!));
				XElement entityInstant = new(_namespace + "entity");
				// The entity identifier and scheme are fixed values, the same ones
				// CreateEntityContext writes for the dimensional contexts.
				entityInstant.Add(new XElement(_namespace + "identifier", "#001", new XAttribute("scheme", "http://www.xbrl.de/xbrl/sg2")));
				XElement periodInstant = new(_namespace + "period");
				periodInstant.Add(new XElement(_namespace + "instant", _fiscalYearReport.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
				contextInstant.Add(entityInstant);
				contextInstant.Add(periodInstant);
				reportHeader.Add(contextInstant);

				XElement contextDuration = new(_namespace + "context", new XAttribute("id", _contextDuration!));
				XElement entityDuration = new(_namespace + "entity");
				entityDuration.Add(new XElement(_namespace + "identifier", "#001", new XAttribute("scheme", "http://www.xbrl.de/xbrl/sg2")));
				XElement periodDuration = new(_namespace + "period");
				periodDuration.Add(new XElement(_namespace + "startDate", _fiscalYearStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
				periodDuration.Add(new XElement(_namespace + "endDate", _fiscalYearEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
				contextDuration.Add(entityDuration);
				contextDuration.Add(periodDuration);
				reportHeader.Add(contextDuration);

				// Single currency unit; every monetary fact in the report points to it through
				// unitRef "EUR".
				XElement contextUnit = new(_namespace + "unit", new XAttribute("id", "EUR"));
				contextUnit.Add(new XElement(_namespace + "measure", "iso4217:EUR"));
				reportHeader.Add(contextUnit);
			}
		}

		/// <summary>
		/// Writes the gcd data.
		/// </summary>
		/// <param name="report">The report.</param>
		private static void WriteGcdData(XDocument report) {
			// Walks the GCD presentation elements in repository order, and CreateReportElement
			// places each one under its definition parent.
			if (report != null) {
				IEnumerable<GcdElement> gcdElements = GcdElementsRepository.Instance.GetPresentationElements().Select(g => (GcdElement)g);
				foreach (GcdElement? gcdElement in gcdElements) {
					// An element is written when it is required or filled, or when it has
					// MinOccurrences 1 and any element under the same definition parent is
					// required or filled.
					if (ValidateGcd(gcdElement) || ValidateGcdMinOccurence(gcdElement)) {
						SetValueToReportElement(CreateReportElement(report, gcdElement), gcdElement);
					}
				}
			}
		}

		/// <summary>
		/// Validates the prepared gcd element to report.
		/// </summary>
		/// <param name="gcdElement">The gcd element.</param>
		/// <returns><c>true</c> if reportable, <c>false</c> otherwise.</returns>
		private static bool ValidateGcd(GcdElement? gcdElement) {
			// Null elements are never reportable; otherwise a required element is reported even
			// when its value is empty, and then gets nil from WriteSimpleElement.
			bool validateToReport = false;

			if (gcdElement != null) {
				// The cast to string assumes Value holds a string or null.
				validateToReport = gcdElement.Required || !string.IsNullOrEmpty((string)gcdElement.Value);
			}

			return validateToReport;
		}

		/// <summary>
		/// Validates the prepared gcd element to report.
		/// </summary>
		/// <param name="gcdElement">The gcd element.</param>
		/// <returns><c>true</c> if reportable, <c>false</c> otherwise.</returns>
		private static bool ValidateGcdMinOccurence(GcdElement? gcdElement) {
			// Elements with a minimum occurrence of 1 are written whenever a sibling is reported,
			// so a group that appears in the report keeps all of its mandatory members.
			bool validateToReport = false;

			if (gcdElement != null && gcdElement.MinOccurrences == 1) {
				BaseTreeNode? defParent = gcdElement.DefinitionParent;
				// Scans all presentation elements that share this element's definition parent; the
				// element itself is included, so a filled element also passes here.
				validateToReport = GcdElementsRepository.Instance.GetPresentationElements().Where(g => g.DefinitionParent == defParent).Any(g => ValidateGcd((GcdElement)g));
			}

			return validateToReport;
		}

		/// <summary>
		/// Creates the report element for the report XML DOM.
		/// </summary>
		/// <param name="report">The report.</param>
		/// <param name="baseTreeNode">The base tree node.</param>
		/// <returns>Returns the new XML report element</returns>
		private static XElement? CreateReportElement(XDocument? report, BaseTreeNode? baseTreeNode) {
			// Returns null when either input is missing; callers that use the result with "!"
			// assume it is never null.
			if (report == null || baseTreeNode == null) {
				return null;
			}

			// The element's local name is its id without the namespace prefix; for example, an id
			// of "pre_a.b" gives the name "a.b".
			XElement xElement = new(baseTreeNode.Namespace + GetReportId(baseTreeNode.Id!));
			if (baseTreeNode.DefinitionParent != null) {
				// The new element goes under the most recently written element named after its
				// definition parent, so repeated parents collect the children that follow them.
				XElement? parentXElement = report.Descendants(baseTreeNode.Namespace + GetReportId(baseTreeNode.DefinitionParent.Id!)).LastOrDefault();
				// If the parent has not been written yet, it is created recursively up the
				// definition chain, ending at the root for a node with no definition parent.
				parentXElement ??= CreateReportElement(report, baseTreeNode.DefinitionParent);
				parentXElement!.Add(xElement);
			}
			else {
				// Top-level nodes hang directly under the xbrl root created by WriteReportHeader.
				report.Root!.Add(xElement);
			}

			return xElement;
		}

		/// <summary>
		/// Sets the value to XML report element.
		/// </summary>
		/// <param name="reportElement">The report element.</param>
		/// <param name="gcdElement">The gcd element.</param>
		private static void SetValueToReportElement(XElement? reportElement, BaseTreeNode? gcdElement) {
			// Chooses a writer from ComplexElementType; any other type leaves the element empty
			// with no attributes.
			if (reportElement == null || gcdElement == null) {
				return;
			}

			// Plain elements get their value, unit and context written directly.
			if (gcdElement.ComplexElementType == ComplexElementType.None) {
				WriteSimpleElement(reportElement, gcdElement);
				return;
			}

			// For Choice and MultipleChoice the "as" cast yields null when the node is not a
			// GcdElementWithOptions, and the writer then returns without writing anything.
			if (gcdElement.ComplexElementType == ComplexElementType.Choice) {
				WriteChoiceElement(reportElement, gcdElement as GcdElementWithOptions);
				return;
			}

			if (gcdElement.ComplexElementType == ComplexElementType.MultipleChoice) {
				WriteMultipleChoiceElement(reportElement, gcdElement as GcdElementWithOptions);
			}
		}

		/// <summary>
		/// A single choice is written as one child element named after the chosen option.
		/// </summary>
		private static void WriteChoiceElement(XElement? reportElement, GcdElementWithOptions? gcdElement) {
			if (reportElement == null || gcdElement == null) {
				return;
			}

			// Finds the option whose Id equals the element's value text; a null value is compared
			// as an empty string.
			TreeNodeOption? gcdOption = gcdElement.NodeOptions.FirstOrDefault(n => n.Id == (gcdElement.Value != null ? gcdElement.Value.ToString() : ""));
			// The chosen option is written with its id as the only selected item, so it carries no
			// nil attribute.
			if (gcdOption != null && !string.IsNullOrEmpty(gcdOption.Id)) {
				WriteGcdOption(reportElement, gcdElement, new List<string?> { gcdOption.Id }, gcdOption);
			}
			else {
				// When nothing matches, the last option is written with an empty selection, which
				// WriteGcdOption marks as nil.
				WriteGcdOption(reportElement, gcdElement, new List<string?>(), gcdElement.NodeOptions.LastOrDefault());
			}
		}

		/// <summary>
		/// A multiple choice is written as one child element for each selected or required option.
		/// </summary>
		private static void WriteMultipleChoiceElement(XElement? reportElement, GcdElementWithOptions? gcdElement) {
			if (reportElement == null || gcdElement == null) {
				return;
			}

			// With an empty value and no required options, only the last option is written, as
			// nil, so the group still appears.
			if (string.IsNullOrEmpty(gcdElement.Value?.ToString())) {
				if (!gcdElement.NodeOptions.Any(o => o.Required)) {
					WriteGcdOption(reportElement, gcdElement, new List<string?>(), gcdElement.NodeOptions.LastOrDefault());
					return;
				}
			}

			// The value is a comma list with spaces trimmed; for example, "a, b" gives ["a", "b"].
			// An empty value gives [""], which matches no option.
			IList<string?> selectedItems = (gcdElement.Value?.ToString() ?? "").Split(',').Select(e => (string?)e.Trim()).ToList();
			foreach (TreeNodeOption option in gcdElement.NodeOptions) {
				// Required options are always written; any that are not selected get xsi:nil from
				// WriteGcdOption.
				if (option.Required || selectedItems.Contains(option.Id)) {
					WriteGcdOption(reportElement, gcdElement, selectedItems, option);
				}
			}
		}

		/// <summary>
		/// Writes the GCD option.
		/// </summary>
		/// <param name="reportElement">The report element.</param>
		/// <param name="gcdElement">The GCD element.</param>
		/// <param name="selectedItems">The selected items.</param>
		/// <param name="option">The option.</param>
		private static void WriteGcdOption(XElement reportElement, GcdElement gcdElement, IList<string?> selectedItems, TreeNodeOption option) {
			// The option element's local name is the option id without its prefix, placed in the
			// parent GCD element's namespace.
			XElement xElement = new(gcdElement.Namespace + GetReportId(option.Id!));
			// Period type comes from the option itself, not from the parent element; other period
			// types get no contextRef.
			if (option.PeriodType == PeriodType.Instant) {
				xElement.SetAttributeValue("contextRef", _contextInstant);
			}
			else if (option.PeriodType == PeriodType.Duration) {
				xElement.SetAttributeValue("contextRef", _contextDuration);
			}

			// An option that is not in the selected list is written empty with xsi:nil, which
			// marks it as present but unselected.
			if (!selectedItems.Contains(option.Id)) {
				xElement.SetAttributeValue(_namespaceXsi + "nil", "true");
			}

			reportElement.Add(xElement);
		}

		/// <summary>
		/// Writes the simple element.
		/// </summary>
		/// <param name="reportElement">The report element.</param>
		/// <param name="gcdElement">The gcd element.</param>
		private static void WriteSimpleElement(XElement? reportElement, BaseTreeNode? gcdElement) {
			// Writes the text and XBRL attributes from ElementType, then contextRef from
			// PeriodType; both steps run for filled and for empty values.
			if (reportElement == null || gcdElement == null) {
				return;
			}

			// The cast to string assumes the value is a string or null; a non-empty value goes
			// into the element text.
			if (!string.IsNullOrEmpty((string)gcdElement.Value)) {
				switch (gcdElement.ElementType) {
					case ElementType.Decimal: {
							// Decimal values are formatted with the invariant "0.00" pattern and
							// get decimals 2 and the EUR unit.
							reportElement.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", gcdElement.Value));
							reportElement.SetAttributeValue("decimals", 2);
							reportElement.SetAttributeValue("unitRef", "EUR");
							break;
						}
					case ElementType.Amount:
					case ElementType.Integer:
					case ElementType.CurrencyCode: {
							// Amount, Integer and CurrencyCode values use the "0" pattern with
							// decimals 0, and all three get the EUR unit.
							reportElement.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0}", gcdElement.Value));
							reportElement.SetAttributeValue("decimals", 0);
							reportElement.SetAttributeValue("unitRef", "EUR");
							break;
						}
					// The date is read with German culture rules and rewritten in the ISO
					// "yyyy-MM-dd" form; text that cannot be parsed leaves the element empty.
					case ElementType.Date: {
							string sDate = gcdElement.Value.ToString()!;
							if (DateTime.TryParse(sDate, new CultureInfo("de-DE"), DateTimeStyles.None, out DateTime dtResult)) {
								sDate = dtResult.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
								reportElement.SetValue(sDate);
							}

							break;
						}
					// Text values are trimmed; element types not listed in this switch get no text
					// at all.
					case ElementType.String or ElementType.Text: {
							reportElement.SetValue(gcdElement.Value.ToString()!.Trim());
							break;
						}
				}
			}
			else {
				// An empty value is written as nil; numeric types still carry the EUR unit
				// reference on the nil fact.
				reportElement.SetAttributeValue(_namespaceXsi + "nil", "true");
				switch (gcdElement.ElementType) {
					case ElementType.Decimal:
					case ElementType.Amount:
					case ElementType.CurrencyCode:
					case ElementType.Integer:
						reportElement.SetAttributeValue("unitRef", "EUR");
						break;
				}
			}
			// Elements whose period type is neither Instant nor Duration get no contextRef.
			if (gcdElement.PeriodType == PeriodType.Instant) {
				reportElement.SetAttributeValue("contextRef", _contextInstant);
			}
			else if (gcdElement.PeriodType == PeriodType.Duration) {
				reportElement.SetAttributeValue("contextRef", _contextDuration);
			}
		}

		/// <summary>
		/// Writes the gaap data.
		/// </summary>
		/// <param name="report">The report.</param>
		private static void WriteGaapData(XDocument? report) {
			// Writes the main GAAP positions, sorted by Key, after dropping elements for other
			// industries.
			if (report != null) {
				// The section set covers both balance sheet sides, the income statement, capital
				// accounts, the consistent overall balance and footnotes.
				const SectionType hgbFlags = SectionType.BalanceSheetReceivable | SectionType.BalanceSheetObligation | SectionType.IncomeStatement | SectionType.CapitalAccounts | SectionType.ConsistentOverallBalance | SectionType.Footnote;
				IEnumerable<GaapElement>? gaapElements = GaapElementsRepository.Instance.GetAllGaapElements(hgbFlags).OrderBy(e => e.Key).ToList();
				Industries currentIndustry = GcdElementsRepository.Instance.GetIndustries();
				foreach (GaapElement gaapElement in gaapElements) {
					// Industry filtering is delegated so that the current industry is read only
					// once, not once for each element.
					if (IsReportedGaapElement(gaapElement, currentIndustry)) {
						WriteGaapElement(report, gaapElement);
					}
				}
			}
		}

		/// <summary>
		/// Builds at most one fact for the element; the amount, text and required branches share
		/// xElement through ??=, so no second element is created.
		/// </summary>
		private static void WriteGaapElement(XDocument? report, GaapElement gaapElement) {
			XElement? xElement = null;
			// Amount facts are written only when Financial has a value; a missing amount can still
			// come out as a nil fact through the Required branch.
			if (gaapElement.ElementType == ElementType.Amount && gaapElement.Financial.HasValue) {
				xElement = CreateReportElement(report, gaapElement);
				// A zero amount becomes nil only for element ids that the configuration lists for
				// nil reporting; every other zero is written as "0.00".
				if (gaapElement.Financial == default(decimal) && EBalanceConfiguration.Instance.IsGaapElementsWithZeroReportWithNull(gaapElement.Id!)) {
					xElement!.SetAttributeValue(_namespaceXsi + "nil", "true");
				}
				else {
					// Income statement and capital account positions report ReconciliationBalance
					// instead of Financial when the filing has a reconciliation; every other
					// section uses Financial.
					xElement!.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", gaapElement.SectionType is SectionType.IncomeStatement or SectionType.CapitalAccounts && GcdElementsRepository.Instance.HasReconciliation() ? gaapElement.ReconciliationBalance : gaapElement.Financial));
					xElement.SetAttributeValue("decimals", 2);
				}
			}

			// A string element with text is written with that text trimmed, reusing an element
			// created above if there is one.
			if (gaapElement.ElementType == ElementType.String && !string.IsNullOrEmpty(gaapElement.Text)) //if element has text report it
			{
				xElement ??= CreateReportElement(report, gaapElement);
				xElement!.SetValue(gaapElement.Text.Trim());
			}
			else if (gaapElement.Required) {
				// Parents go in before the element is created, so that CreateReportElement finds
				// them by name and does not create duplicates.
				WriteGaapDavonParents(report, gaapElement);
				xElement ??= CreateReportElement(report, gaapElement);
				// A required amount whose Financial was already set keeps the value written above;
				// only a missing amount leads to nil.
				if (gaapElement.Financial == null) {
					xElement!.SetAttributeValue(_namespaceXsi + "nil", "true");
				}
			}

			if (xElement != null) {
				// The id attribute set here is the target that the footnote locator written by
				// WriteFootnote points to; both are built from the element's Key.
				if (!string.IsNullOrEmpty(gaapElement.Footnote)) {
					string fid = "footnote_id_" + gaapElement.Key;
					xElement.SetAttributeValue("id", fid);
					WriteFootnote(report, gaapElement);
				}

				// Context and unit are set for every fact created above, nil or not.
				if (gaapElement.PeriodType == PeriodType.Instant) {
					xElement.SetAttributeValue("contextRef", _contextInstant!);
				}
				else if (gaapElement.PeriodType == PeriodType.Duration) {
					xElement.SetAttributeValue("contextRef", _contextDuration!);
				}

				if (gaapElement.ElementType == ElementType.Amount) {
					xElement.SetAttributeValue("unitRef", "EUR");
				}
			}
		}

		/// <summary>
		/// Elements with no industry reference are always reported; industry-specific ones are
		/// dropped when no industry is chosen.
		/// </summary>
		private static bool IsReportedGaapElement(GaapElement gaapElement, Industries industries) {
			//no industry is set and the element is an industrie element
			//element should not be reported
			if (industries is Industries.Default) {
				if (gaapElement.FiscalReference.IsIndustry) {
					return false;
				}
			}
			//if the current industry differes from one of the defined industry
			else {
				// With an industry chosen, an industry element is dropped only when its industry
				// flags share no bit with the current ones and it is not required; for example,
				// flags A|B against current C gives 0 and the element is dropped.
				if (gaapElement.FiscalReference.IsIndustry && (gaapElement.FiscalReference.Industries & industries) == 0 && !gaapElement.Required) {
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Adds the presentation parent of a required element as a fact when the report does not
		/// contain it yet; elements with their own calculation are skipped.
		/// </summary>
		private static void WriteGaapDavonParents(XDocument? report, GaapElement? gaapElement) {
			if (report == null || gaapElement == null || gaapElement.HasCalculation) {
				return;
			}

			// Read-only parents are never written here; a parent already present is left as it is.
			if (gaapElement.PresentationParent != null && !gaapElement.PresentationParent.ReadOnly) {
				// Looks the parent up by local name in its own namespace, the same naming rule
				// CreateReportElement uses.
				XElement? parentXElement = report.Descendants(gaapElement.PresentationParent.Namespace + GetReportId(gaapElement.PresentationParent.Id!)).LastOrDefault();
				if (parentXElement == null) {
					parentXElement = CreateReportElement(report, gaapElement.PresentationParent);
					// The parent is written as nil when it has no amount of its own, so that the
					// fact exists without a value.
					if (!((GaapElement)gaapElement.PresentationParent).Financial.HasValue) {
						parentXElement!.SetAttributeValue(_namespaceXsi + "nil", "true");
					}

					if (parentXElement != null) {
						// The parent gets context and, for amounts, the EUR unit, in the same way
						// as facts written by WriteGaapElement.
						if (gaapElement.PresentationParent.PeriodType == PeriodType.Instant) {
							parentXElement.SetAttributeValue("contextRef", _contextInstant);
						}
						else if (gaapElement.PresentationParent.PeriodType == PeriodType.Duration) {
							parentXElement.SetAttributeValue("contextRef", _contextDuration);
						}

						if (gaapElement.PresentationParent.ElementType == ElementType.Amount) {
							parentXElement.SetAttributeValue("unitRef", "EUR");
						}
					}

					//recursive call
					if (((GaapElement)gaapElement.PresentationParent).HasCalculation) {
						WriteGaapDavonParents(report, (GaapElement)gaapElement.PresentationParent);
					}
				}
			}
		}

		/// <summary>
		/// Appends one footnoteLink under the root for each footnoted element, tying a locator, an
		/// XHTML footnote resource and an arc together through labels derived from the element's
		/// Key.
		/// </summary>
		private static void WriteFootnote(XDocument? report, GaapElement gaapElement) {
			if (report != null && report.Root != null) {
				XElement loc = new(_namespaceLink + "loc");
				loc.SetAttributeValue(_namespaceXlink + "type", "locator");
				// The href "footnote_id_" plus Key must match the id attribute set on the fact in
				// WriteGaapElement, or the locator points at nothing.
				loc.SetAttributeValue(_namespaceXlink + "href", "footnote_id_" + gaapElement.Key);
				loc.SetAttributeValue(_namespaceXlink + "label", "loc_" + gaapElement.Key);

				XElement footnote = new(_namespaceLink + "footnote");
				footnote.SetAttributeValue(_namespaceXlink + "type", "resource");
				footnote.SetAttributeValue(_namespaceXlink + "label", "footnote_" + gaapElement.Key);
				// The footnote resource uses the standard footnote role and German language.
				footnote.SetAttributeValue(_namespaceXlink + "role", _namespaceRoleFootnote!);
				footnote.SetAttributeValue(XNamespace.Xml + "lang", "de");
				// The footnote declares XHTML as its default namespace, and the converted content
				// is moved into that namespace below.
				footnote.SetAttributeValue("xmlns", _namespaceHtml!);

				//add child nodes to footnote element from gaapEl.Footnote
				string content = gaapElement.Footnote!;
				if (content != null) {
					// The stored HTML footnote text is turned into an XML element before it is
					// attached.
					XElement convertedElement = new Footnote().ConvertHtmlToXElement(content)!;
					XmlHelper.SetNamespaceToElements(convertedElement, _namespaceHtml);
					footnote.Add(convertedElement);
				}

				// The arc runs from the locator label to the footnote label with the standard
				// fact-footnote arcrole.
				XElement footnoteArc = new(_namespaceLink + "footnoteArc");
				footnoteArc.SetAttributeValue(_namespaceXlink + "type", "arc");
				footnoteArc.SetAttributeValue(_namespaceXlink + "arcrole", _namespaceArcroleFootnote!);
				footnoteArc.SetAttributeValue(_namespaceXlink + "from", "loc_" + gaapElement.Key);
				footnoteArc.SetAttributeValue(_namespaceXlink + "to", "footnote_" + gaapElement.Key);
				footnoteArc.SetAttributeValue("order", "1.0");

				// GetReportId leaves "footnoteLink" unchanged because it contains no underscore.
				XElement footnoteLink = new(_namespaceLink + GetReportId("footnoteLink"));
				footnoteLink.SetAttributeValue(_namespaceXlink + "type", "extended");
				//http://www.xbrl.org/2003/role/link
				footnoteLink.SetAttributeValue(_namespaceXlink + "role", _namespaceRoleLink!);

				footnoteLink.Add(loc);
				footnoteLink.Add(footnote);
				footnoteLink.Add(footnoteArc);

				// Each footnote gets its own link element directly under the root.
				report.Root.Add(footnoteLink);
			}
		}

		/// <summary>
		/// Writes the reconciliation tuples only when the GCD data reports a reconciliation and the
		/// header root exists.
		/// </summary>
		private static void WriteReconciliations(XDocument report) {
			if (GcdElementsRepository.Instance.HasReconciliation() && report != null && report.Root != null) {
				// Stays true until any transfer element has been written; if none is written, one
				// mandatory transfer is output so the section is never empty.
				bool isAllZero = true;
				const SectionType hgbFlags = SectionType.BalanceSheetReceivable;
				const SectionType ifrsFlags = SectionType.BalanceSheetObligation;
				SectionType flags = hgbFlags;
				// The receivable side is always read; the obligation side is added only for the
				// IFRS statement type.
				if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Ifrs) {
					flags |= ifrsFlags;
				}

				// Elements are processed in Key order, so their transfers appear in the report in
				// that order.
				IEnumerable<BaseTreeNode>? gaapElements = GaapElementsRepository.Instance.GetAllGaapElements(flags).OrderBy(e => e.Key).Cast<BaseTreeNode>().ToList();
				foreach (BaseTreeNode gaapElement in gaapElements) {
					// An element can yield zero, one or two transfers, depending on which
					// reconciliation values are set.
					IEnumerable<GaapElement> transferObjects = GetTransferElement((GaapElement)gaapElement);
					foreach (GaapElement transferObject in transferObjects) {
						WriteTransferElement(report, transferObject);
						isAllZero = false;
					}
				}

				if (isAllZero) {
					// The mandatory transfer keeps only its choice child, set to Change, so only
					// the type marker is written.
					GaapElement mandatoryTransferObject = GetMandatoryTransferElement();
					WriteTransferElement(report, mandatoryTransferObject);
				}

				// The comment runs last, after the transfer elements, because it is placed under
				// an element that the transfers created.
				WriteReconciliationComment(report);
			}
		}

		/// <summary>
		/// Writes the overall reconciliation comment when its text is non-blank after trimming.
		/// </summary>
		private static void WriteReconciliationComment(XDocument report) {
			GaapElement? balanceSheetChangeMainCommentGaap = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_hbst.transfer.comment");
			if (balanceSheetChangeMainCommentGaap != null && balanceSheetChangeMainCommentGaap.ElementType == ElementType.String && balanceSheetChangeMainCommentGaap.Text != null && !string.IsNullOrEmpty(balanceSheetChangeMainCommentGaap.Text.Trim())) {
				// Looks up the first element named after the comment's definition parent; when
				// none exists, the comment is not added anywhere.
				XElement? parentXElement = report.Descendants(balanceSheetChangeMainCommentGaap.Namespace + GetReportId(balanceSheetChangeMainCommentGaap.DefinitionParentId!)).FirstOrDefault();
				XElement xElement = new(balanceSheetChangeMainCommentGaap.Namespace + GetReportId(balanceSheetChangeMainCommentGaap.Id!));
				xElement.SetValue(balanceSheetChangeMainCommentGaap.Text.Trim());

				if (balanceSheetChangeMainCommentGaap.PeriodType == PeriodType.Instant) {
					xElement.SetAttributeValue("contextRef", _contextInstant);
				}
				else if (balanceSheetChangeMainCommentGaap.PeriodType == PeriodType.Duration) {
					xElement.SetAttributeValue("contextRef", _contextDuration);
				}

				parentXElement?.Add(xElement);
			}
		}

		/// <summary>
		/// Clones the transfer template and cuts it down to its choice children, each set to the
		/// Change option.
		/// </summary>
		private static GaapElement? GetMandatoryTransferElement() {
			GaapElement mandatoryTransferObject = (GaapElement)GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_hbst.transfer")!.Clone();
			// Children are walked from the end, so RemoveAt does not shift the indices still to be
			// visited.
			for (int i = mandatoryTransferObject!.children!.Count - 1; i >= 0; i--) {
				if (mandatoryTransferObject.children[i]!.ComplexElementType == ComplexElementType.Choice) {
					// The option is found by comparing its Value with the description text of the
					// Change reconciliation type.
					TreeNodeOption? option = ((GaapElementWithOption)mandatoryTransferObject.children[i]!)!.NodeOptions.FirstOrDefault(n => n.Value == EnumExtension.GetDescription(ReconciliationType.Change));
					if (option != null) {
						mandatoryTransferObject.children[i]!.Value = option.Id;
						mandatoryTransferObject.children[i]!.PeriodType = option.PeriodType;
					}
				}
				else {
					// Every non-choice child is removed, so the clone carries no name or value
					// items.
					mandatoryTransferObject.children.RemoveAt(i);
				}
			}

			return mandatoryTransferObject;
		}

		/// <summary>
		/// Returns the reconciliation element which will be reported if (value and/or adjustment and/or reclassification) is not zero(0).
		/// </summary>
		/// <param name="gaapElement">The base element.</param>
		/// <returns>Reconciliation elements which will be reported</returns>
		private static IList<GaapElement> GetTransferElement(GaapElement gaapElement) {
			// Makes one cloned transfer per non-null adjustment or reclassification, plus a Change
			// transfer when only the previous value is set; with all three null the list is empty.
			IList<GaapElement> transferElements = [];
			decimal? prevent = gaapElement.ReconciliationPreviousValue;
			decimal? adjustment = gaapElement.ReconciliationAdjustment;
			decimal? reclassification = gaapElement.ReconciliationReclassification;
			GaapElement? transferObjectBase = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_hbst.transfer");
			// For example, a previous value of 100 alone gives one Change transfer with no actual
			// value and 100 as the previous value.
			if (prevent != null && adjustment == null && reclassification == null) {
				GaapElement newTransferObject = (GaapElement)transferObjectBase!.Clone();
				FillTransferElement(gaapElement, newTransferObject, ReconciliationType.Change, null, prevent);
				transferElements.Add(newTransferObject);
			}

			// An adjustment gives a Change transfer that carries both the adjustment and the
			// previous value, which may be null.
			if (adjustment != null) {
				GaapElement newTransferObject = (GaapElement)transferObjectBase!.Clone();
				FillTransferElement(gaapElement, newTransferObject, ReconciliationType.Change, adjustment, prevent);
				transferElements.Add(newTransferObject);
			}

			if (reclassification != null) {
				GaapElement newTransferObject = (GaapElement)transferObjectBase!.Clone();
				// The previous value goes on the reclassification only when there is no
				// adjustment, so it is reported once. For example, previous 100, adjustment 3 and
				// reclassification 5 give Change(3, 100) and Reclassification(5, null).
				FillTransferElement(gaapElement, newTransferObject, ReconciliationType.Reclassification, reclassification, adjustment != null ? null : prevent);
				transferElements.Add(newTransferObject);
			}

			return transferElements;
		}

		/// <summary>
		/// Fills a cloned transfer in place: the choice child is set to the reconciliation type,
		/// and every other child is either removed or filled with the position name and the values.
		/// </summary>
		private static void FillTransferElement(GaapElement gaapElement, GaapElement transferObject, ReconciliationType reconciliationType, decimal? value, decimal? previousValue) {
			string? parentId = gaapElement.Id;
			// Iterates from the end, because Remove below takes children out of the list being
			// iterated.
			for (int i = transferObject!.children!.Count - 1; i >= 0; i--) {
				BaseTreeNode child = transferObject.children[i];
				// The choice child takes the option whose Value matches the description text of
				// the reconciliation type, along with that option's period type.
				if (child!.ComplexElementType == ComplexElementType.Choice) {
					TreeNodeOption? option = ((GaapElementWithOption)child).NodeOptions.FirstOrDefault(n => n.Value == EnumExtension.GetDescription(reconciliationType));
					if (option != null) {
						child.Value = option.Id;
						child.PeriodType = option.PeriodType;
					}
				}
				else {
					// Keeps only the value group that matches the side of the position: assets
					// keep the "bsAss" group, equity and liabilities keep "bsEqLiab", and net
					// income keeps "isChangeNetIncome". Any child whose id ends in "comment" is
					// removed in all cases.
					if (parentId!.Contains("bs.ass") && !child.Id!.EndsWith("bsAss", StringComparison.OrdinalIgnoreCase) || (parentId.Contains("bs.eqLiab") && !child.Id.EndsWith("bsEqLiab", StringComparison.OrdinalIgnoreCase)) || (parentId.Contains("is.netIncome") && !child.Id.EndsWith("isChangeNetIncome", StringComparison.OrdinalIgnoreCase) || child.Id.EndsWith("comment", StringComparison.OrdinalIgnoreCase))) {
						transferObject.children.Remove(child);
					}
					else {
						// Inside the kept group, the name item gets the position id with its first
						// underscore replaced by a colon, and the actual and previous items get
						// the two values.
						foreach (GaapElement gaapChild in child.children!) {
							if (gaapChild.Id!.EndsWith("name", StringComparison.OrdinalIgnoreCase)) {
								gaapChild.Value = gaapElement.Id!.ReplaceFirst("_", ":");
							}
							else if (gaapChild.Id.EndsWith("changeValueActualPeriod", StringComparison.OrdinalIgnoreCase)) {
								gaapChild.Value = value;
							}
							else if (gaapChild.Id.EndsWith("changeValuePreviousPeriod", StringComparison.OrdinalIgnoreCase)) {
								gaapChild.Value = previousValue;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes one transfer into the report; a transfer whose type option already exists adds
		/// its items to that existing tuple instead of starting a new one.
		/// </summary>
		private static void WriteTransferElement(XDocument report, GaapElement? transferObject) {
			XElement? element = report?.Root;
			if (report == null) {
				return;
			}

			XElement? tmpRoot = null;
			XElement? reconciliationTmp = null;
			if (element != null && transferObject != null) {
				foreach (BaseTreeNode reconciliation in transferObject.children!) {
					if (reconciliation.ComplexElementType == ComplexElementType.Choice) {
						// Looks for an option element already written for the same reconciliation
						// type, so all transfers of one type end up in one tuple.
						reconciliationTmp = element.Descendants(reconciliation.Namespace + GetReportId((string)reconciliation.Value!)).FirstOrDefault();
						// For the first transfer of a type, builds a new tuple under the root:
						// transfer element, then choice element, then the option element with its
						// context.
						if (reconciliationTmp == null) {
							tmpRoot = new XElement(transferObject.Namespace + GetReportId(transferObject.Id!));
							element.Add(tmpRoot);

							reconciliationTmp = new XElement(reconciliation.Namespace + GetReportId(reconciliation.Id!));
							tmpRoot.Add(reconciliationTmp);
							XElement option = new(reconciliation.Namespace + GetReportId((string)reconciliation.Value!));
							if (reconciliation.PeriodType == PeriodType.Instant) {
								option.SetAttributeValue("contextRef", _contextInstant);
							}
							else if (reconciliation.PeriodType == PeriodType.Duration) {
								option.SetAttributeValue("contextRef", _contextDuration);
							}

							reconciliationTmp.Add(option);
						}
						else if (reconciliationTmp.Parent != null) {
							tmpRoot = reconciliationTmp.Parent.Parent;
						}
					}
					else if (tmpRoot != null) {
						// Value groups are added only once a tuple is known, which relies on the
						// choice child coming before the value groups in the template.
						XElement reconciliationItems = new(reconciliation.Namespace + GetReportId(reconciliation.Id!));
						tmpRoot.Add(reconciliationItems);

						foreach (BaseTreeNode reconciliationItem in reconciliation.children!) {
							// Items with a null value are left out; the actual value of a transfer
							// made from the previous value alone is one such item.
							if (reconciliationItem.Value != null) {
								XElement reconciliationValue = new(reconciliationItem.Namespace + GetReportId(reconciliationItem.Id!));
								if (reconciliationItem.PeriodType == PeriodType.Instant) {
									reconciliationValue.SetAttributeValue("contextRef", _contextInstant);
								}
								else if (reconciliationItem.PeriodType == PeriodType.Duration) {
									reconciliationValue.SetAttributeValue("contextRef", _contextDuration);
								}

								// Amounts get the "0.00" format, decimals 2 and the EUR unit; the
								// name item is written as its raw value.
								if (reconciliationItem.ElementType == ElementType.Amount) {
									reconciliationValue.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", reconciliationItem.Value));
									reconciliationValue.SetAttributeValue("decimals", 2);
									reconciliationValue.SetAttributeValue("unitRef", "EUR");
								}
								else {
									reconciliationValue.SetValue(reconciliationItem.Value);
								}

								reconciliationItems.Add(reconciliationValue);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the statement-of-changes facts with their dimensional contexts, when the GCD data
		/// asks for them and the root exists.
		/// </summary>
		private static void WriteStatementOfChanges(XDocument report) {
			if (!GcdElementsRepository.Instance.HasStatementOfChanges() || report == null || report.Root == null) {
				return;
			}

			StatementOfChangesType statementOfChangesType = GcdElementsRepository.Instance.GetStatementOfChangesType();
			// Starts from the elements that have values to report; the two helpers below can add
			// more for the fixed-assets type.
			List<IStatementOfChanges> statementOfChangesElements = StatementOfChangesRepository.Instance.GetStatementOfChangesElements(statementOfChangesType).Where(s => ((GaapElement)s).HasValueToReport).ToList();
			// Zero-balance fixed assets are added first, so the fallback below runs only when even
			// those added nothing.
			ReportWithZeroStatementOfChangesForBalanceZeroElements(statementOfChangesElements, statementOfChangesType);
			ReportFirstStatementOfChangesIfFixAssertHasNoValues(statementOfChangesElements, statementOfChangesType);
			AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
			// Elements are processed in Key order; each one gets its contexts before its facts,
			// because the facts refer to those context ids.
			foreach (IStatementOfChanges statementOfChangesElement in statementOfChangesElements.OrderBy(e => ((BaseTreeNode)e).Key)) {
				//report context for dimension
				string statementOfChangesDimension = statementOfChangesElement.GetDimensionId();
				// Each distinct tax type in the element's values gives one context and one set of
				// facts.
				IEnumerable<string?> taxDimensions = GetTaxDimension(accountingType, statementOfChangesElement);
				// The second explicit member pairs each tax dimension with the id of a fresh
				// StatementOfChangesValue.
				CreateContextForStatementOfChanges(report, ((BaseTreeNode)statementOfChangesElement).Id!, statementOfChangesDimension, new StatementOfChangesValue().GetId()!, taxDimensions);
				WriteStatementOfChangesElements(report, statementOfChangesElement, accountingType);
			}
		}

		/// <summary>
		/// For the fixed-assets type with an empty list, adds the last child of the first
		/// statement-of-changes element by Key, so at least one element is reported.
		/// </summary>
		private static void ReportFirstStatementOfChangesIfFixAssertHasNoValues(IList<IStatementOfChanges> statementOfChangesElements, StatementOfChangesType statementOfChangesType) {
			if (statementOfChangesType == StatementOfChangesType.FixAssert && statementOfChangesElements.Count == 0) {
				string? idOfFirstStatementOfChangesElement = StatementOfChangesRepository.Instance.GetIdOfFirstStatementOfChangesElement(statementOfChangesType);
				GaapElement? firstStatementOfChangesElement = GaapElementsRepository.Instance.GetGaapElementById(idOfFirstStatementOfChangesElement);
				if (firstStatementOfChangesElement != null) {
					// Only direct children that implement IStatementOfChanges are considered, and
					// the last one in Key order is chosen.
					IStatementOfChanges? statementOfChangeElement = firstStatementOfChangesElement.children!.OrderBy(e => e.Key).OfType<IStatementOfChanges>().LastOrDefault();
					if (statementOfChangeElement != null) {
						statementOfChangesElements.Add(statementOfChangeElement);
					}
				}
			}
		}

		/// <summary>
		/// For the fixed-assets type, adds statement-of-changes entries for fixed-asset positions
		/// whose reconciliation balance is exactly zero and not null, unless they are already in
		/// the list.
		/// </summary>
		private static void ReportWithZeroStatementOfChangesForBalanceZeroElements(IList<IStatementOfChanges> statementOfChangesElements, StatementOfChangesType statementOfChangesType) {
			if (statementOfChangesType == StatementOfChangesType.FixAssert) {
				GaapElement? fixAssert = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass.fixAss");
				IList<GaapElement> fixAssertElements = new List<GaapElement>();
				if (fixAssert != null) {
					// The null check keeps out positions with no reconciliation balance; only an
					// explicit zero counts.
					fixAssertElements = fixAssert.Descendants().Cast<GaapElement>().Where(e => e.ReconciliationBalance == 0 && e.ReconciliationBalance != null).ToList();
				}

				string? idOfFirstStatementOfChangesElement = StatementOfChangesRepository.Instance.GetIdOfFirstStatementOfChangesElement(statementOfChangesType);
				GaapElement? firstStatementOfChangesElement = GaapElementsRepository.Instance.GetGaapElementById(idOfFirstStatementOfChangesElement);
				if (firstStatementOfChangesElement != null) {
					// Matching entries are searched among all descendants of the first
					// statement-of-changes element, by equal Id.
					IList<IStatementOfChanges>? statementOfChangeChildren = firstStatementOfChangesElement.Descendants().OrderBy(e => e.Key).OfType<IStatementOfChanges>().ToList();
					foreach (GaapElement gaapElement in fixAssertElements) {
						// Ids already in the list are skipped, so no element is reported twice.
						if (statementOfChangesElements.FirstOrDefault(e => ((GaapElement)e).Id == gaapElement.Id) == null) {
							IStatementOfChanges? statementOfChangeChild = statementOfChangeChildren.FirstOrDefault(e => ((GaapElement)e).Id == gaapElement.Id);
							if (statementOfChangeChild != null) {
								statementOfChangesElements.Add(statementOfChangeChild);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the distinct TaxType attribute values of the Value elements in the element's XML
		/// for the given accounting type.
		/// </summary>
		private static IEnumerable<string?> GetTaxDimension(AccountingType accountingType, IStatementOfChanges? statementOfChange) {
			return statementOfChange!
				.GetValuesAsXml(accountingType)
				.GetElements("Value")
				.Select(e => e.GetAttributeValue("TaxType"))
				.Distinct();
		}

		/// <summary>
		/// Creates the context for <see cref="IStatementOfChanges"/> element dynamically.
		/// </summary>
		/// <param name="report">The report.</param>
		/// <param name="statementOfChangesDimension">The statement of changes dimension.</param>
		/// <param name="taxReconciliation">The tax reconciliation.</param>
		/// <param name="taxDimensions">The tax dimensions.</param>
		private static void CreateContextForStatementOfChanges(XDocument report, string id, string? statementOfChangesDimension, string? taxReconciliation, IEnumerable<string?> taxDimensions) {
			// Adds one context for each tax dimension, skipping any context id already present, so
			// repeated calls do not duplicate contexts.
			XElement? root = report.Root;
			if (root == null) {
				return;
			}

			foreach (string? taxDimension in taxDimensions) {
				// The context id is the tax dimension and the element id, both without prefix,
				// joined by "_"; for example, "p_t" and "p_e" give "t_e".
				string contextId = string.Format(CultureInfo.CurrentCulture, "{0}_{1}", GetReportId(taxDimension!), GetReportId(id));
				//check if context id exists
				if (root.GetElement("context", "id", contextId) == null) {
					//create entity element
					XElement entity = CreateEntityContext();

					//create period element
					XElement period = CreatePeriodContext();

					//create scenario element (with sub element explicitMember)
					XElement scenario = new(_namespace + "scenario");
					// The scenario holds two explicit members: the element id on the
					// statement-of-changes dimension and the tax dimension on the tax
					// reconciliation dimension.
					scenario.Add(CreateExplicitMember(id, statementOfChangesDimension!));
					scenario.Add(CreateExplicitMember(taxDimension!, taxReconciliation!));

					//create context element
					XElement context = new(_namespace + "context", new XAttribute("id", contextId));
					context.Add(entity);
					context.Add(period);
					context.Add(scenario);

					// Contexts are appended at the end of the root, after the facts written so
					// far.
					root.Add(context);
				}
			}
		}

		/// <summary>
		/// Creates the Entity context.
		/// </summary>
		private static XElement CreateEntityContext() {
			// Same entity identifier and scheme as the header contexts, so all contexts name the
			// same entity.
			XElement entity = new(_namespace + "entity");
			entity.Add(new XElement(_namespace + "identifier", "#001", new XAttribute("scheme", "http://www.xbrl.de/xbrl/sg2")));
			return entity;
		}

		/// <summary>
		/// Creates the Period context.
		/// </summary>
		private static XElement CreatePeriodContext() {
			// Dimensional contexts always cover the full fiscal year and never use the
			// closing-date instant.
			XElement period = new(_namespace + "period");
			period.Add(new XElement(_namespace + "startDate", _fiscalYearStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
			period.Add(new XElement(_namespace + "endDate", _fiscalYearEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
			return period;
		}

		/// <summary>
		/// Creates the explicit member.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="dimension">The dimension.</param>
		private static XElement CreateExplicitMember(string value, string dimension) {
			// Both member and dimension are written as "prefix:name" split at the first
			// underscore; for example, "p_x.y" becomes "p:x.y".
			XElement explicitMember = new(_namespaceDim + "explicitMember", string.Format(CultureInfo.CurrentCulture, "{0}:{1}", GetReportNamespace(value), GetReportId(value)));
			XAttribute attribute = new("dimension", string.Format(CultureInfo.CurrentCulture, "{0}:{1}", GetReportNamespace(dimension), GetReportId(dimension)));
			explicitMember.Add(attribute);
			return explicitMember;
		}

		/// <summary>
		/// Writes one fact per column and tax dimension, each pointing to the context built by
		/// CreateContextForStatementOfChanges.
		/// </summary>
		private static void WriteStatementOfChangesElements(XDocument report, IStatementOfChanges statementOfChanges, AccountingType accountingType) {
			if (statementOfChanges == null) {
				return;
			}

			XElement? element = report.Root;
			if (element == null) {
				return;
			}

			// The values XML has Column elements, each holding Value children tagged with a
			// TaxType.
			XElement source = statementOfChanges.GetValuesAsXml(accountingType);
			GaapElement gaapElement = (GaapElement)statementOfChanges;
			// Tax dimensions are read again from the same values XML, so they match the contexts
			// created earlier.
			foreach (string? taxDimension in GetTaxDimension(accountingType, statementOfChanges)) {
				foreach (XElement column in source.GetElements("Column")) {
					string reportId = GetReportId(column.GetAttributeValue("Id"));
					// Must build the same id as in CreateContextForStatementOfChanges, or the
					// facts point to contexts that do not exist.
					string contextId = string.Format(CultureInfo.CurrentCulture, "{0}_{1}", GetReportId(taxDimension!), GetReportId(gaapElement.Id!));

					//create element
					XElement reconciliationValue = new(GaapElementsRepository.Instance.GaapNamespace + reportId);
					reconciliationValue.SetAttributeValue("contextRef", contextId);
					//for comment use another approach
					if (reportId.EndsWith(".comment", StringComparison.OrdinalIgnoreCase)) {
						//check if there is any value for attribute taxType in source Element
						string? valueWithDimension = column.GetElement("Value", "TaxType", taxDimension!)?.Value;
						// A comment column is written only when it has text for this tax type.
						if (!string.IsNullOrEmpty(valueWithDimension)) {
							reconciliationValue.SetValue(valueWithDimension);
							element.Add(reconciliationValue);
						}
					}
					else {
						// Numeric columns are always written; a missing value is written as
						// "0.00", with decimals 2 and the EUR unit.
						decimal? value = column.GetElement("Value", "TaxType", taxDimension!).GetElementValueAsNullableDecimal();

						reconciliationValue.SetAttributeValue("decimals", 2);
						reconciliationValue.SetAttributeValue("unitRef", "EUR");
						reconciliationValue.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", value ?? 0));
						element.Add(reconciliationValue);
					}
				}
			}
		}

		/// <summary>
		/// Writes one account-balance tuple for each booked account mapped to a GAAP position
		/// flagged for proof of accounts.
		/// </summary>
		private static void WriteProofOfAccounts(XDocument? report) {
			if (GcdElementsRepository.Instance.HasSubmitProofOfAccounts() && report != null && report.Root != null) {
				// The constraint step runs before the flags are read, so the filter below sees the
				// flags as it leaves them.
				SubmitProofOfAccountsRepository.Instance.ApplyConstrainOnSubmitProofOfAccounts();
				IList<GaapElement> submitProofOfAccounts = GaapElementsRepository.Instance.GetPresentationGaapElements().Where(e => e.SubmitProofOfAccounts).ToList();
				AmountType accountAmountType = GcdElementsRepository.Instance.GetAmountType();
				GaapElement? detailedInformationBase = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_detailedInformation.accountBalances");
				foreach (GaapElement submitProofOfAccount in submitProofOfAccounts) {
					// Only booked accounts are listed; a position with no booked accounts yields
					// no tuple.
					IEnumerable<Account> accounts = MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(submitProofOfAccount).Where(a => a.Booked).ToList();
					foreach (Account account in accounts) {
						// Each account works on its own clone of the template, so filled values do
						// not carry over between accounts.
						GaapElement detailedInformation = (GaapElement)detailedInformationBase!.Clone();
						FillDetailedInformation(detailedInformation, submitProofOfAccount, account, accountAmountType);
						WriteDetailedInformation(report, detailedInformation);
					}
				}
			}
		}

		/// <summary>
		/// Writes the filled tuple under the root with one child per template item.
		/// </summary>
		private static void WriteDetailedInformation(XDocument report, GaapElement? detailedInformation) {
			if (report == null || report.Root == null || detailedInformation == null) {
				return;
			}

			XElement? element = report.Root;
			XElement detailedInformations = new(detailedInformation.Namespace + GetReportId(detailedInformation.Id!));
			foreach (BaseTreeNode informationItem in detailedInformation.children!) {
				XElement detailedInformationValue = new(informationItem.Namespace + GetReportId(informationItem.Id!));

				// Every item uses the duration context, whatever its period type.
				detailedInformationValue.SetAttributeValue("contextRef", _contextDuration);
				// Amounts get the "0.00" format, decimals 2 and the EUR unit; other items are
				// written as their raw value.
				if (informationItem.ElementType == ElementType.Amount) {
					detailedInformationValue.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", informationItem.Value));
					detailedInformationValue.SetAttributeValue("decimals", 2);
					detailedInformationValue.SetAttributeValue("unitRef", "EUR");
				}
				else {
					detailedInformationValue.SetValue(informationItem.Value);
				}

				detailedInformations.Add(detailedInformationValue);
			}

			element.Add(detailedInformations);
		}

		/// <summary>
		/// Fills template items by exact id: position name, account number, account description and
		/// amount. Items with other ids stay as they were in the template.
		/// </summary>
		private static void FillDetailedInformation(GaapElement detailedInformation, GaapElement? submitProofOfAccount, Account? account, AmountType amountType) {
			foreach (BaseTreeNode informationItem in detailedInformation.children!) {
				// With a null account only the position name is filled.
				switch (informationItem.Id) {
					case "de-gaap-ci_detailedInformation.accountbalances.positionName":
						informationItem.Value = submitProofOfAccount!.Id!.ReplaceFirst("_", ":");
						break;
					case "de-gaap-ci_detailedInformation.accountbalances.accountNumber":
						if (account == null) {
							break;
						}

						informationItem.Value = account.Id;
						break;
					case "de-gaap-ci_detailedInformation.accountbalances.accountDescription":
						if (account == null) {
							break;
						}

						informationItem.Value = account.Name;
						break;
					case "de-gaap-ci_detailedInformation.accountbalances.amount":
						if (account != null) {
							// The amount is worked out from the account, all positions it is
							// mapped to, the amount type chosen in the GCD data, and the
							// position's mapping.
							informationItem.Value = Amounts.GetAmount(account, MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account), amountType, submitProofOfAccount!.Mapping);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Writes the GaapElements with minimal statement filing.
		/// </summary>
		/// <param name="report">The report.</param>
		private static void WriteSupplementBalance(XDocument report) {
			// The supplement balance is one GAAP element written with the same rules as the main
			// positions.
			if (GcdElementsRepository.Instance.HasSupplementBalance()) {
				GaapElement? supplementBalance = SupplementBalanceRepository.Instance.GetSupplementBalance();
				if (supplementBalance != null) {
					WriteGaapElement(report, supplementBalance);
				}
			}
		}

		/// <summary>
		/// Writes the commercial partnerships.
		/// </summary>
		/// <param name="report">The report.</param>
		private static void WriteCommercialPartnerships(XDocument report) {
			// CapitalAccounts2 positions are always written, before and independent of the
			// partnership check below.
			foreach (GaapElement? item in GaapElementsRepository.Instance.GetGaapElements(SectionType.CapitalAccounts2)) {
				WriteGaapElement(report, item);
			}

			if (GcdElementsRepository.Instance.HasCommercialPartnerships()) {
				DtoShareholders shareholders = new();
				XElement? element = report.Root;
				if (element == null) {
					return;
				}

				// Shareholders in the BusinessAssets group are skipped.
				IEnumerable<Shareholder> commercialPartnerships = shareholders.GetShareholders(GcdElementsRepository.Instance).Where(s => s.ShareholderType != ShareholderGroup.BusinessAssets);
				foreach (Shareholder shareholder in commercialPartnerships) {
					// Only equity-account descendants with values to report produce a context and
					// facts.
					IEnumerable<EquityAccount> equityAccounts = EquityAccountsRepository.Instance.GetAllKindsOfEquityAccounts(shareholder).Descendants().Cast<EquityAccount>().Where(e => e.HasValueToReport);
					foreach (EquityAccount equityAccount in equityAccounts) {
						// The context is written before the values that refer to it.
						WriteEquityAccountContext(element, shareholder, equityAccount);
						WriteEquityAccountValues(element, shareholder, equityAccount);
					}
				}
			}
		}

		/// <summary>
		/// Writes the equity account context.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="shareholder">The shareholder.</param>
		/// <param name="account">The account.</param>
		private static void WriteEquityAccountContext(XElement root, Shareholder shareholder, EquityAccount account) {
			// The id is shareholder id, "_", account id, "G" and the occurrence number; for
			// example, "s", "a" and 2 give "s_aG2". WriteEquityAccountValues builds the same
			// string.
			string contextId = string.Format(CultureInfo.CurrentCulture, "{0}_{1}G{2}", GetReportId(shareholder.GetId()!), GetReportId(account.Id!), shareholder.Occurrence);
			XElement entity = CreateEntityContext();
			XElement period = CreatePeriodContext();
			XElement scenario = new(_namespace + "scenario");
			scenario.Add(CreateExplicitMember(account.Id!, account.GetId()!));
			// The second explicit member takes its value and dimension from the Id attribute that
			// GetIdAttributeValue reads from Shareholder.ClosingBalance.
			scenario.Add(CreateExplicitMember(ObjectExtension.GetIdAttributeValue(() => new Shareholder().ClosingBalance)!, shareholder.GetId()!));

			// The typed member carries the shareholder's Key and uses the dimension named by the
			// Id attribute on Shareholder.Key.
			scenario.Add(CreateTypedMember(account.Namespace!, shareholder.Key!, GetReportId(ObjectExtension.GetIdAttributeValue(() => new Shareholder().Key)!)));

			XElement context = new(_namespace + "context", new XAttribute("id", contextId));
			context.Add(entity);
			context.Add(period);
			context.Add(scenario);
			root.Add(context);
		}

		/// <summary>
		/// Writes the equity account values.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="shareholder">The shareholder.</param>
		/// <param name="account">The account.</param>
		private static void WriteEquityAccountValues(XElement root, Shareholder shareholder, EquityAccount account) {
			// Must match the id built in WriteEquityAccountContext.
			string contextId = string.Format(CultureInfo.CurrentCulture, "{0}_{1}G{2}", GetReportId(shareholder.GetId()!), GetReportId(account.Id!), shareholder.Occurrence);
			IEnumerable<XElement> columns = account.GetValuesAsXmlForReport().GetElements("Column");
			foreach (XElement column in columns) {
				// Each column's Value attribute is read as a nullable decimal.
				decimal? value = column.GetAttributeValueAsNullableDecimal("Value");
				string reportId = GetReportId(column.GetAttributeValue("Id"));
				XElement equityValue = new(account.Namespace + reportId);
				// A value gets decimals 2; a null becomes a nil fact without decimals.
				if (value != null) {
					equityValue.SetAttributeValue("decimals", 2);
				}
				else {
					equityValue.SetAttributeValue(_namespaceXsi + "nil", "true");
				}

				equityValue.SetAttributeValue("contextRef", contextId);
				equityValue.SetAttributeValue("unitRef", "EUR");
				// A null value passed to the "0.00" format yields empty text, so nil facts stay
				// empty while still carrying contextRef and unitRef.
				equityValue.SetValue(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", value));
				root.Add(equityValue);
			}
		}

		/// <summary>
		/// The dimension always takes the "de-gaap-ci" prefix, while the key element is created in
		/// the given namespace.
		/// </summary>
		private static XElement CreateTypedMember(XNamespace ns, string key, string dimension) {
			XElement typedMember = new(_namespaceDim + "typedMember");
			XAttribute dimensionAttribute = new("dimension", string.Format(CultureInfo.CurrentCulture, "{0}:{1}", "de-gaap-ci", dimension));
			// The child element holds the shareholder key as its text.
			XElement keyType = new(ns + "dim_keyType", key);
			typedMember.Add(dimensionAttribute);
			typedMember.Add(keyType);
			return typedMember;
		}

		/// <summary>
		/// Gets the real element Id from a string element Id with GaapElement Namespace.
		/// </summary>
		/// <param name="id">The element Id.</param>
		/// <returns>The formatted element Id</returns>
		private static string GetReportId(string? id) {
			// Null or empty ids become an empty string.
			if (string.IsNullOrEmpty(id)) {
				return "";
			}

			// An id whose first underscore is missing or at the start is returned unchanged.
			if (id!.IndexOf("_", StringComparison.CurrentCulture) <= 0) {
				return id;
			}

			// Drops everything up to and including the first underscore; for example, "p_a.b_c"
			// gives "a.b_c".
			return id.Substring(id.IndexOf("_", StringComparison.CurrentCulture) + 1);
		}

		/// <summary>
		/// Gets the namespace prefix from a string element Id with GaapElement Namespace.
		/// </summary>
		/// <param name="id">The element Id.</param>
		/// <returns>The namespace prefix</returns>
		private static string GetReportNamespace(string? id) {
			// Counterpart of GetReportId: it returns the part before the first underscore, or the
			// whole id when there is no usable underscore.
			if (string.IsNullOrEmpty(id)) {
				return "";
			}

			if (id!.IndexOf("_", StringComparison.CurrentCulture) <= 0) {
				return id;
			}

			// For example, "p_a.b" gives "p", which serves as the namespace prefix in
			// "prefix:name" strings.
			return id.Substring(0, id.IndexOf("_", StringComparison.CurrentCulture));
		}

		#endregion
	}
}
