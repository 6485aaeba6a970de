/*
 * Builds the E-Bilanz XBRL preview as an XHTML XDocument, with the stylesheet inlined in the head,
 * and fills its body with one block per report part. CreateReport creates the root and reads the
 * balance sheet closing date once to use in every title. It then writes the general (GCD) data and
 * the balance sheet, and adds each further part only when the GCD repository reports that it is
 * present. Each part is preceded by two separators and a title div whose id names the part. The
 * list-style parts are div rows built by the WriteReport* helpers. The asset schedules and the
 * capital-account sections are HTML tables built row by row with AddLineToTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EBalanceBusinessLogic;
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    using System.Xml.Linq;
    using EBalanceCommon;
    using EBalanceData.DataTransferObject;
    using EBalanceData.Interfaces;

    /// <summary>
    /// class to write the output of data
    /// </summary>
    public static class HtmlReport
    {
        /// <summary>
        /// Creates a html report with all the XBRL informations that are available, runs on the PreSubmitTest.
        /// </summary>
        /// <param name="taxonomyFilter"> determines whether only mandatory and bmf elemnts are needed or all elements including the ones with insufficient fields are needed </param> 
        public static XDocument CreateReport(TaxonomyFilterTypes taxonomyFilter)
        {
            // The document stays empty until WriteReportRoot adds the doctype and html root to it;
            // the method returns this same instance to the caller.
            var doc = new XDocument();

            // Every later writer appends to this body element. Because a new XDocument is always
            // passed here, the body is never null on this path.
            var body = WriteReportRoot(doc);

            // Read once and reused in every section title, so all headings in one report show the
            // same closing date.
            var bilanzStichtag = GcdElementsRepository.Instance.GetGcdElementValueName("de-gcd_genInfo.report.period.balSheetClosingDate");

            // The top title gets an empty id; section titles below get the taxonomy id of their
            // part.
            WriteReportTitle(body, "E-Bilanz zum " + bilanzStichtag, "");

            // The GCD block is written before any GAAP data, so company information always opens
            // the report.
            WriteGcdData(body, taxonomyFilter);

            // SectionType is combined as flags. The balance sheet is always included, and the
            // transition part is added only for a transition-to-balance-sheet statement.
            var section = SectionType.Bilanz;
            if (GcdElementsRepository.Instance.GetStatementType() == StatementType.TransitionToBalanceSheet)
            {
                section |= SectionType.Überleitung;
            }

            WriteBilanzDataBySection(body, section, taxonomyFilter);

            // Every optional part follows the same pattern: a presence check, two separators, a
            // title, and then the part's own writer.
            if (GcdElementsRepository.Instance.HasSubmitProofOfAccounts())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Kontennachweis zum " + bilanzStichtag, "de-gcd_genInfo.report.id.submitProofOfAccounts");

                // The same section flags as the balance sheet are passed here, so the proof of
                // accounts covers exactly the positions shown above.
                WriteKontennachweis(body, section, taxonomyFilter);
            }

            if (GcdElementsRepository.Instance.HasReconciliation())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Überleitungsrechnung zum " + bilanzStichtag, "de-gaap-ci_hbst");

                // The flags are rebuilt the same way as for the balance sheet. The reconciliation
                // therefore uses the same sections even if the earlier variable were changed in
                // between.
                section = SectionType.Bilanz;
                if (GcdElementsRepository.Instance.GetStatementType() == StatementType.TransitionToBalanceSheet)
                {
                    section |= SectionType.Überleitung;
                }

                WriteReconciliationData(body, section, taxonomyFilter);
            }

            if (GcdElementsRepository.Instance.HasTransitionProfitsLosses())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Berichtigung des Gewinns bei Wechsel der Gewinnermittlungsart zum " + bilanzStichtag, "de-gaap-ci_tpl");
                var sectiontpl = SectionType.TransitionProfitsLosses;

                // Transition profits and losses reuse the taxable-profit writer, which prints each
                // element's ReportValue rather than its ToString text.
                WriteTaxableProfitLossSection(body, sectiontpl, taxonomyFilter);
            }

            if (GcdElementsRepository.Instance.HasTaxableProfitLoss() || GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Steuerliche Gewinnermittlung zum " + bilanzStichtag, "de-gaap-ci_fpl");

                // This starts with no flags. At least one is set below, because the enclosing
                // condition requires one of the two checks to be true.
                SectionType section5 = 0;

                if (GcdElementsRepository.Instance.HasTaxableProfitLoss())
                {
                    section5 |= SectionType.TaxableProfitLoss;
                }

                if (GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
                {
                    section5 |= SectionType.TaxableProfitLossPartnership;
                }

                WriteTaxableProfitLossSection(body, section5, taxonomyFilter);
            }

            if (GcdElementsRepository.Instance.HasCommercialPartnerships())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Kapitalkontenentwicklung für Personengesellschaften " + bilanzStichtag, "de-gaap-ci_piTitle.equityAccounts");
                // The date string is passed on because the partnership writer adds a second title
                // of its own.
                WriteCommercialPartnerships(body, bilanzStichtag);
            }

            if (GcdElementsRepository.Instance.HasIncomeUse())
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Ergebnisverwendung zum " + bilanzStichtag, "de-gaap-ci_incomeUse");
                var sectionincomeUse = SectionType.ErgebnisGuV;
                // Income use is written as a flat list with no separators or column header.
                WriteGaapDataBySection(body, sectionincomeUse, taxonomyFilter);
            }

            // Short and Long are compared against the same value, so at most one kind of asset
            // schedule is written.
            if (GcdElementsRepository.Instance.GetStatementOfChangesType() == StatementOfChangesType.Short)
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);
                WriteReportTitle(body, "Anlagespiegel brutto, kurz zum " + bilanzStichtag, "de-gaap-ci_gross_bs.ass_short");
                AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

                // Only tax-derived and commercial accounting types produce a table. For any other
                // accounting type, the short schedule shows just its title.
                if (accountingType == AccountingType.SteuerrechtlichAbgeleitet)
                {
                    WriteReportSubtitle(body,
                        "Hinweis: Die Spalte Wertänderungen Steuerrecht beinhaltet alle Zugänge und Abgänge nach Steuerrecht./n/rDen exakten Aufbau des zu übermittelnden Anlagespiegels finden Sie unter Berichte.");
                    WriteStatementOfChangesShortGrossTax(body, taxonomyFilter);
                }

                if (accountingType == AccountingType.Handelsrechtlich)
                {
                    WriteReportSubtitle(body,
                        "Hinweis: Die Spalte Wertänderungen Handelsrecht beinhaltet alle Zugänge, Abgänge, Umbuchungen und Zuschreibungen nach Handelsrecht./n/rDen exakten Aufbau des zu übermittelnden Anlagespiegels finden Sie unter Berichte.");
                    WriteStatementOfChangesShortGrossTrade(body, taxonomyFilter);
                }
            }

            if (GcdElementsRepository.Instance.GetStatementOfChangesType() == StatementOfChangesType.Long)
            {
                WriteReportSeperator(body);
                WriteReportSeperator(body);

                WriteReportTitle(body, "Anlagespiegel brutto zum " + bilanzStichtag, "de-gaap-ci_dim_changes.nt.ass.gross");
                WriteReportSubtitle(body, "Den exakten Aufbau des zu übermittelnden Anlagespiegels finden Sie unter Berichte.");

                WriteStatementOfChangesGrossTax(body, taxonomyFilter);
            }

            return doc;
        }

        /// <summary>
        /// Creates the XHTML skeleton and returns the body element to write into. It returns null
        /// when no document is given, and the null-checking writers then add nothing.
        /// </summary>
        private static XElement WriteReportRoot(XDocument report)
        {
            XElement body = null;

            if (report != null)
            {
                var docType = new XDocumentType(
                    "html",
                    "PUBLIC",
                    "-//W3C//DTD XHTML 1.0 Transitional//EN",
                    "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd");

                report.Add(docType);

                // Only the html root is created in the XHTML namespace. The head and body children
                // are created by plain local name.
                XNamespace htmlNamespace = "http://www.w3.org/1999/xhtml";
                XElement root = new XElement(htmlNamespace + "html");
                root.SetAttributeValue("lang", "de-de");
                report.Add(root);

                // HEAD SECTION
                XElement head = new XElement("head");
                root.Add(head);

                XElement title = new XElement("title");
                title.SetValue("EBalance XBRL report");
                head.Add(title);

                XElement metaTag = new XElement("meta");
                metaTag.SetAttributeValue("http-equiv", "content-type");
                metaTag.SetAttributeValue("content", "text/html; charset=iso-8859-1");
                head.Add(metaTag);

                // The stylesheet is read from the template folder and embedded as text in a style
                // element. The report therefore carries its layout with it and does not depend on
                // an external CSS file.
                var cssNamev4 = "xbrlreport.css";
                var cssText = XbrlHelper.GetCssText(Path.Combine(FilesManager.GetTemplateFolder(false), cssNamev4));

                var style = new XElement("style");
                style.SetAttributeValue("type", "text/css");
                style.SetValue(cssText);
                head.Add(style);

                // BODY SECTION
                body = new XElement("body");
                root.Add(body);
            }

            return body;
        }

        /// <summary>
        /// Title divs carry the caller's id, so each section can be located by its taxonomy id; an
        /// empty id is still written as an attribute.
        /// </summary>
        private static void WriteReportTitle(XElement body, string titleText, string titleId)
        {
            if (body != null)
            {
                var title = new XElement("div");
                title.SetValue(titleText);
                title.SetAttributeValue("id", titleId);
                title.SetAttributeValue("class", "title");
                body.Add(title);
            }
        }

        private static void WriteReportSubtitle(XElement body, string subtitleText)
        {
            if (body != null)
            {
                var subtitle = new XElement("div");
                subtitle.SetValue(subtitleText);
                subtitle.SetAttributeValue("class", "subtitle");
                body.Add(subtitle);
            }
        }

        private static void WriteReportText(XElement body, string text, string className)
        {
            if (body != null)
            {
                var title = new XElement("div");
                title.SetValue(text);
                title.SetAttributeValue("class", className);
                body.Add(title);
            }
        }

        /// <summary>
        /// Writes a column header row that mirrors the layout of WriteReportLine. Every entry
        /// except the last gets the "amount" class, and the last gets "description". For example,
        /// {"Wert","Position"} gives one amount column and one description column, and the
        /// three-entry reconciliation header gives two amount columns.
        /// </summary>
        private static void WriteReportHeader(XElement body, string[] headerText)
        {
            if (body != null)
            {
                var header = new XElement("div");
                header.SetAttributeValue("class", "header");
                body.Add(header);

                for (var i = 0; i < headerText.Length; i++)
                {
                    var headerColumn = new XElement("div");
                    headerColumn.SetValue(headerText[i]);
                    headerColumn.SetAttributeValue("class", i < headerText.Length - 1 ? "amount" : "description");
                    header.Add(headerColumn);
                }
            }
        }

        /// <summary>
        /// Lists the GCD report elements, with one header row under each top-level element. Passing
        /// true to the repository requests all elements, and any other filter value passes false.
        /// </summary>
        private static void WriteGcdData(XElement body, TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                var reportElements = GcdElementsRepository.Instance.GetReportElements(taxonomyFilter == TaxonomyFilterTypes.All);

                foreach (IReportElement reportElement in reportElements)
                {
                    // Indent below 1 marks a group start. The separator comes before the line, and
                    // the header comes after it, so each group reads as separator, heading line,
                    // column header, then its children.
                    if (reportElement.Indent < 1)
                    {
                        WriteReportSeperator(body);
                    }

                    string lineClass;
                    // Only indents 0 and 1 have their own CSS class. Deeper levels, and any
                    // negative indent, share the plain "line" class, although a negative indent
                    // still gets the separator and header.
                    switch (reportElement.Indent)
                    {
                        case 0:
                            lineClass = "line0";
                            break;
                        case 1:
                            lineClass = "line1";
                            break;
                        default:
                            lineClass = "line";
                            break;
                    }

                    WriteReportLine(body, reportElement, lineClass);

                    if (reportElement.Indent < 1)
                    {
                        WriteReportHeader(body, new[] { "Wert", "Position" });
                    }
                }
            }
        }

        /// <summary>
        /// Same group layout as WriteGcdData, but the elements come from the GAAP repository and
        /// are restricted to the given section flags and taxonomy filter.
        /// </summary>
        private static void WriteBilanzDataBySection(
            XElement body,
            SectionType sectionType,
            TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                var taxonomies = GaapElementsRepository.Instance.GetReportElements(sectionType, taxonomyFilter);

                foreach (IReportElement reportElement in taxonomies)
                {
                    if (reportElement.Indent < 1)
                    {
                        WriteReportSeperator(body);
                    }

                    string lineClass;
                    switch (reportElement.Indent)
                    {
                        case 0:
                            lineClass = "line0";
                            break;
                        case 1:
                            lineClass = "line1";
                            break;
                        default:
                            lineClass = "line";
                            break;
                    }

                    WriteReportLine(body, reportElement, lineClass);

                    if (reportElement.Indent < 1)
                    {
                        WriteReportHeader(body, new[] { "Wert", "Position" });
                    }
                }
            }
        }

        /// <summary>
        /// Writes the proof of accounts. Each qualifying GAAP position is followed by one line per
        /// booked account mapped to it, placed one indent level deeper. Positions use "lineBold"
        /// below level 1, which sets them apart from the plain "line" account rows.
        /// </summary>
        private static void WriteKontennachweis(
            XElement body,
            SectionType sectionType,
            TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                // The amount type is fetched once and applied to every account amount below.
                var amountType = GcdElementsRepository.Instance.GetAmountType();

                var reportElements = GaapElementsRepository.Instance.GetReportElements(sectionType, taxonomyFilter);

                // A position is kept only if one of its descendants is flagged for submitting
                // proof of accounts and is itself among the filtered report elements. Both casts
                // assume every descendant is a GaapElement. ToList materialises the selection
                // before any output is written.
                foreach (var gaapElement in reportElements.Where(e => e.Descendants().Where(d => ((GaapElement)d).SubmitProofOfAccounts).Cast<GaapElement>().Any(reportElements.Contains)).ToList())
                {
                    if (gaapElement.Indent < 1)
                    {
                        WriteReportSeperator(body);
                    }

                    string lineClass;
                    switch (gaapElement.Indent)
                    {
                        case 0:
                            lineClass = "line0";
                            break;
                        case 1:
                            lineClass = "line1";
                            break;
                        default:
                            lineClass = "lineBold";
                            break;
                    }

                    WriteReportLine(body, gaapElement, lineClass);

                    // Unbooked accounts are dropped, so a kept position can appear with no account
                    // lines under it.
                    var accounts = MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(gaapElement).Where(a => a.Booked).ToList();

                    foreach (Account account in accounts)
                    {
                        // The account amount is derived from the account and every GAAP element it
                        // is mapped to, in the report's amount type, using the current position's
                        // mapping. The indent is the position's indent plus one, so a level-2
                        // position gets its accounts at level 3.
                        IReportElement derivedReportElement = new AccountReportElement(account, Amounts.GetAmount(account, MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account), amountType, gaapElement.Mapping), gaapElement.Indent + 1);
                        WriteReportLine(body, derivedReportElement, "line");
                    }

                    if (gaapElement.Indent < 1)
                    {
                        WriteReportHeader(body, new[] { "Wert", "Position" });
                    }
                }
            }
        }

        /// <summary>
        /// Builds the short gross asset schedule for tax-derived accounting as a table. Rows start
        /// at presentation level 6, and the first cell is indented by level minus 6.
        /// </summary>
        private static void WriteStatementOfChangesShortGrossTax(XElement body, TaxonomyFilterTypes taxonomyFilter)
        {
            IEnumerable<IStatementOfChanges> statementOfChangesElements = StatementOfChangesRepository.Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType(), taxonomyFilter);

            // With the BMF filter, an entry is kept if it has a carrying amount at period end or
            // any descendant has one. Parent rows therefore survive when only their children carry
            // values.
            if (taxonomyFilter == TaxonomyFilterTypes.Bmf)
            {
                statementOfChangesElements =
                   statementOfChangesElements.Cast<StatementOfChangesShortGross>().Where(
                       s => s.CarryingAmountAtEndOfPeriodDisplayValue.HasValue || s.Descendants().Cast<StatementOfChangesShortGross>().Any(e => e.CarryingAmountAtEndOfPeriodDisplayValue.HasValue));
            }

            // Every amount cell uses German currency formatting. For example, 1234.5 becomes
            // "1.234,50 €".
            var culture = new System.Globalization.CultureInfo("de-DE");

            var table = new XElement("table");

            AddLineToTable(table, new[] { "Bilanzeintrag", "AHK historisch", "∑ Wertänderungen Steuerrecht", "Umbuchungen", "AfA kumuliert", "Buchwert Ende GJ Steuerrecht" }, true, 0);

            foreach (StatementOfChangesShortGross statementOfChange in statementOfChangesElements)
            {
                // Entries above level 6 are not printed. A level-8 entry gets indent 2, which
                // AddLineToTable turns into 18px of padding.
                if (statementOfChange.PresentationLevel >= 6)
                {
                    // The tax change column is additions minus disposals. The null-conditional
                    // access means a null result prints as an empty cell, because string.Format
                    // renders a null argument as an empty string.
                    var summeAggr = statementOfChange.Additions - statementOfChange.Disposals;
                    AddLineToTable(
                        table,
                        new[]
                            {
                                statementOfChange.Name,
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CostAtBeginningOfPeriodDisplayValue),
                                string.Format(culture.NumberFormat, "{0:C}", summeAggr?.TaxValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.ReclassificationsDisplayValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CumulativeDepreciationDisplayValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CarryingAmountAtEndOfPeriodDisplayValue)
                            },
                        false,
                        statementOfChange.PresentationLevel - 6);
                }
            }

            body.Add(table);
        }

        /// <summary>
        /// Builds the short gross schedule for commercial accounting. It has trade-law columns plus
        /// the reconciliation difference and the resulting tax carrying amount, again starting at
        /// presentation level 6.
        /// </summary>
        private static void WriteStatementOfChangesShortGrossTrade(XElement body, TaxonomyFilterTypes taxonomyFilter)
        {
            var statementOfChangesElements = StatementOfChangesRepository.Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType(), taxonomyFilter);

            // The BMF filter keeps an entry when it, or any descendant, has a period-end carrying
            // amount with either a trade value or a trade-to-tax difference.
            if (taxonomyFilter == TaxonomyFilterTypes.Bmf)
            {
                statementOfChangesElements =
                   statementOfChangesElements.Cast<StatementOfChangesShortGross>().Where(
                       s => (s.CarryingAmountAtEndOfPeriod != null && (s.CarryingAmountAtEndOfPeriod.TradeValue.HasValue || s.CarryingAmountAtEndOfPeriod.DifferenceTradeToTaxValue.HasValue))
                            || s.Descendants().Cast<StatementOfChangesShortGross>().Any(d => d.CarryingAmountAtEndOfPeriod != null && (d.CarryingAmountAtEndOfPeriod.TradeValue.HasValue || d.CarryingAmountAtEndOfPeriod.DifferenceTradeToTaxValue.HasValue)));
            }

            var culture = new System.Globalization.CultureInfo("de-DE");

            var table = new XElement("table");

            AddLineToTable(
                table,
                new[]
            {
                "Bilanzeintrag",
                "AHK historisch Handelsrecht",
                "∑ Wertänderungen Handelsrecht",
                "AfA kumuliert",
                "Buchwert Ende GJ Handelsrecht",
                "∑ Überleitungen",
                "Buchwert Ende GJ Steuerrecht"
            },
                true,
                0);

            foreach (StatementOfChangesShortGross statementOfChange in statementOfChangesElements)
            {
                if (statementOfChange.PresentationLevel >= 6)
                {
                    // The trade change column aggregates additions minus disposals plus
                    // reclassifications plus reversals of write-downs. This matches the hint text
                    // written above the table.
                    var summeAggr =
                        statementOfChange.Additions - statementOfChange.Disposals + statementOfChange.Reclassifications + statementOfChange.ReversalsOfWriteDowns;

                    // The last column is the trade carrying amount combined with the trade-to-tax
                    // difference through Add, giving the tax carrying amount beside its two
                    // inputs. Null parts print as empty cells.
                    AddLineToTable(
                        table,
                        new[]
                            {
                                statementOfChange.Name,
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CostAtBeginningOfPeriod?.TradeValue),
                                string.Format(culture.NumberFormat, "{0:C}", summeAggr?.TradeValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CumulativeDepreciation?.TradeValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CarryingAmountAtEndOfPeriod?.TradeValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CarryingAmountAtEndOfPeriod?.DifferenceTradeToTaxValue),
                                string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CarryingAmountAtEndOfPeriod?.TradeValue.Add(statementOfChange.CarryingAmountAtEndOfPeriod?.DifferenceTradeToTaxValue))
                            },
                        false,
                        statementOfChange.PresentationLevel - 6);
                }
            }

            body.Add(table);
        }

        /// <summary>
        /// Builds the long gross asset schedule. Rows start at presentation level 5, one level
        /// earlier than the short schedules, and the indent is level minus 5.
        /// </summary>
        private static void WriteStatementOfChangesGrossTax(XElement body, TaxonomyFilterTypes taxonomyFilter)
        {
            var statementOfChangesElements = StatementOfChangesRepository.Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType(), taxonomyFilter)
                .Cast<StatementOfChangesGross>();

            if (taxonomyFilter == TaxonomyFilterTypes.Bmf)
            {
                // Unlike the short schedules, the BMF filter here looks only at descendants and
                // keeps an entry when any of them has a value to report.
                statementOfChangesElements = statementOfChangesElements.Where(s => s.Descendants().Cast<StatementOfChangesGross>().Any(e => e.HasValueToReport));
            }

            var culture = new System.Globalization.CultureInfo("de-DE");

            var table = new XElement("table");

            AddLineToTable(
                table,
                new[]
            {
                "Bilanzeintrag",
                "Buchwert zum Ende Periode",
                "AHK zum Ende Periode",
                "Abschreibungen Ende Periode",
                "Zuschreibungen",
                "Buchwert Ende Vorperiode"
            },
                true,
                0);

            foreach (StatementOfChangesGross statementOfChange in statementOfChangesElements)
            {
                if (statementOfChange.PresentationLevel >= 5)
                {
                    // The six cells are formatted first and then passed in header order: name,
                    // period-end carrying amount, period-end cost, cumulative depreciation,
                    // revaluation, and previous year-end carrying amount.
                    var bezeichnung = statementOfChange.Name;
                    var buchwertEnde = string.Format(culture.NumberFormat, "{0:C}", statementOfChange.AmountAtEndOfPeriodDisplayValue);
                    var ahkEnde = string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CostAtEndOfPeriodDisplayValue);
                    var abscEnde = string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CumulativeDepreciationDisplayValue);
                    var zuscEnde = string.Format(culture.NumberFormat, "{0:C}", statementOfChange.RevaluationDisplayValue);
                    var buchwertVormonat = string.Format(culture.NumberFormat, "{0:C}", statementOfChange.CarryingAmountAtEndOfPreviousYearDisplayValue);

                    AddLineToTable(
                        table,
                        new[] { bezeichnung, buchwertEnde, ahkEnde, abscEnde, zuscEnde, buchwertVormonat },
                        false,
                        statementOfChange.PresentationLevel - 5);
                }
            }

            body.Add(table);
        }

        /// <summary>
        /// Writes the equity section for commercial partnerships. It shows the total equity line,
        /// then a summary table of all shareholders, then one detailed equity-account table per
        /// shareholder.
        /// </summary>
        private static void WriteCommercialPartnerships(XElement body, string bilanzStichtag)
        {
            var culture = new System.Globalization.CultureInfo("de-DE");

            // The same DTO instance supplies both the total and the shareholder list from the GCD
            // repository.
            var dto = new DtoShareholders();

            var totaleq = dto.GetTotalEquity(GcdElementsRepository.Instance);

            WriteReportText(body, "Summe Eigenkapital: " + string.Format(culture.NumberFormat, "{0:C}", totaleq), "subtitle bold");

            var table = new XElement("table");

            AddLineToTable(table, new[] { "Gesellschafter", "Gesellschafterschlüssel", "Endbestand Eigenkapitalkonten" }, true, 0);

            // The list is materialised once because it is enumerated twice: once for the summary
            // table and once for the per-shareholder tables.
            var shls = dto.GetShareholders(GcdElementsRepository.Instance).ToList();

            foreach (var shareholder in shls)
            {
                // Sum rows are styled bold and light gray through the row class. All other rows
                // get no class, because an empty rowClass is skipped.
                AddLineToTable(table, new[] { shareholder.Name, shareholder.Key, string.Format(culture.NumberFormat, "{0:C}", shareholder.ClosingBalance) }, false, 0, shareholder.IsSum ? "bold light-gray" : "");
            }

            body.Add(table);

            WriteReportSeperator(body);
            WriteReportTitle(body, "Kapitalkontenentwicklung (Gesellschafterkonten) " + bilanzStichtag, "");

            // Sum rows appear only in the summary. Each detailed table is written for a real
            // shareholder and is followed by its own separator.
            foreach (var shareholder in shls.Where(s => !s.IsSum))
            {
                WriteShareholder(body, shareholder);
                WriteReportSeperator(body);
            }
        }

        /// <summary>
        /// Writes one shareholder's capital-account development table. The header cell combines
        /// name and shareholder type, and its column classes narrow the amount columns.
        /// </summary>
        private static void WriteShareholder(XElement body, Shareholder shareholder)
        {
            var culture = new System.Globalization.CultureInfo("de-DE");

            var eqa = EquityAccountsRepository.Instance.GetEquityAccounts(shareholder);

            var table = new XElement("table");

            AddLineToTable(table, new[] { shareholder.Name + "/n/r" + shareholder.ShareholderTypeName, "Endbestand", "Anfangs-bestand", "Einlagen", "Entnahmen", "Kapital-änderung", "Ergebnis-anteil", "Umbu-chungen", "Andere Anpassungen" }, true, 0, "", new[] { "left", "small-col-width", "small-col-width", "small-col-width", "small-col-width", "small-col-width", "small-col-width", "small-col-width", "small-col-width" });

            // Only accounts in the shareholder's tree that have a value are listed. Each row is
            // indented by its presentation level minus 5.
            foreach (EquityAccount eqaa in eqa.Descendants().Cast<EquityAccount>().Where(a => a.HasValue))
            {
                AddLineToTable(table, new[] { eqaa.Name, string.Format(culture, string.Format(culture, "{0:C}", eqaa.SumYearEnd)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.Begin)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.Deposits)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.Withdrawals)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.CapitalAdjustmentReserves)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.IncomeShare)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.CapitalMovements)), string.Format(culture, string.Format(culture, "{0:C}", eqaa.CapitalAdjustmentOther)) }, false, eqaa.PresentationLevel - 5);
            }

            body.Add(table);
        }

        /// <summary>
        /// Appends one tr to the table. Header rows use th cells, which take the optional
        /// per-column classes. Data rows use td cells, and every cell after the first gets the
        /// "right" class. Only the first cell is indented, by 9px per level, and only when indent
        /// is positive. Null values are written as empty cells, so a row always keeps its column
        /// count.
        /// </summary>
        private static void AddLineToTable(XElement table, string[] values, bool isHeader, int indent, string rowClass = "", string[] columnsClass = null)
        {
            var tr = new XElement("tr");

            if (!string.IsNullOrEmpty(rowClass))
            {
                tr.SetAttributeValue("class", rowClass);
            }

            for (var i = 0; i < values.Length; i++)
            {
                XElement td;

                if (isHeader)
                {
                    td = new XElement("th");

                    if (columnsClass != null && columnsClass.Length > i)
                    {
                        td.SetAttributeValue("class", columnsClass[i]);
                    }
                }
                else
                {
                    td = new XElement("td");
                }

                if (i == 0 && indent > 0)
                {
                    td.SetAttributeValue("style", "padding-left:" + (indent * 9) + "px;");
                }

                if (i > 0 && !isHeader)
                {
                    td.SetAttributeValue("class", "right");
                }

                td.SetValue(values[i] ?? string.Empty);
                tr.Add(td);
            }

            table.Add(tr);
        }

        /// <summary>
        /// Writes every element of the section as a flat "line" row with no separators or headers.
        /// Each element must implement IReportGaapElement, or the foreach cast fails.
        /// </summary>
        private static void WriteGaapDataBySection(
            XElement body,
            SectionType sectionType,
            TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                var taxonomies = GaapElementsRepository.Instance.GetReportElements(sectionType, taxonomyFilter);

                foreach (IReportGaapElement reportElement in taxonomies)
                {
                    WriteReportLine(body, reportElement, "line");
                }
            }
        }

        /// <summary>
        /// Renders one div row: one empty tabulator div per indent level, then the amount div and
        /// the description div. The amount text is the element's ToString. The description is
        /// repeated in the title attribute, so browsers show the full name as a tooltip when the
        /// CSS cuts it short.
        /// </summary>
        private static void WriteReportLine(XElement body, IReportElement gaapElement, string lineClass)
        {
            var line = new XElement("div");

            // A zero or negative indent writes no tabulators.
            for (var i = 0; i < gaapElement.Indent; i++)
            {
                var tabulator = new XElement("div");
                tabulator.SetValue(string.Empty);
                tabulator.SetAttributeValue("class", "tabulator");
                line.Add(tabulator);
            }

            line.SetAttributeValue("id", gaapElement.Id);
            line.SetAttributeValue("class", lineClass);
            body.Add(line);

            var amount = new XElement("div");
            amount.SetValue(gaapElement.ToString());
            amount.SetAttributeValue("class", "amount");
            line.Add(amount);

            var position = new XElement("div");
            position.SetValue(gaapElement.DisplayName);
            position.SetAttributeValue("title", gaapElement.DisplayName);
            position.SetAttributeValue("class", "description");
            line.Add(position);
        }

        /// <summary>
        /// Same flat layout as WriteGaapDataBySection, but each row shows the element's ReportValue
        /// through WriteTaxableProfitLossReportLine.
        /// </summary>
        private static void WriteTaxableProfitLossSection(
            XElement body,
            SectionType sectionType,
            TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                var taxonomies = GaapElementsRepository.Instance.GetReportElements(sectionType, taxonomyFilter);

                foreach (IReportGaapElement reportElement in taxonomies)
                {
                    WriteTaxableProfitLossReportLine(body, reportElement, "line");
                }
            }
        }

        /// <summary>
        /// The same row structure as WriteReportLine, except that the amount column holds
        /// ReportValue instead of the element's ToString text.
        /// </summary>
        private static void WriteTaxableProfitLossReportLine(XElement body, IReportElement gaapElement, string lineClass)
        {
            var line = new XElement("div");

            for (var i = 0; i < gaapElement.Indent; i++)
            {
                var tabulator = new XElement("div");
                tabulator.SetValue(string.Empty);
                tabulator.SetAttributeValue("class", "tabulator");
                line.Add(tabulator);
            }

            line.SetAttributeValue("id", gaapElement.Id);
            line.SetAttributeValue("class", lineClass);
            body.Add(line);

            var amount = new XElement("div");
            amount.SetValue(gaapElement.ReportValue);
            amount.SetAttributeValue("class", "amount");
            line.Add(amount);

            var position = new XElement("div");
            position.SetValue(gaapElement.DisplayName);
            position.SetAttributeValue("title", gaapElement.DisplayName);
            position.SetAttributeValue("class", "description");
            line.Add(position);
       }

        /// <summary>
        /// Writes the reconciliation list with two value columns, current change and previous
        /// years. Configured extra elements are placed ahead of the repository elements.
        /// </summary>
        private static void WriteReconciliationData(XElement body, SectionType sectionType, TaxonomyFilterTypes taxonomyFilter)
        {
            if (body != null)
            {
                var taxonomies = GaapElementsRepository.Instance.GetReportElements(sectionType, taxonomyFilter);

                // Each extra element is inserted at index 0, so they end up in reverse order. For
                // example, extras [A, B] give [B, A, …repository elements]. The Insert call
                // requires the repository to return a mutable list.
                var extraElements = EBalanceConfiguration.Instance.GetExtraElementsForReconciliation();
                foreach (var gaapElement in extraElements)
                {
                    taxonomies.Insert(0, gaapElement);
                }

                foreach (IReportReconciliationElement reportReconciliationElement in taxonomies)
                {
                    // The separator is written before the section check below. A top-level element
                    // outside the section still adds a separator, but no line and no header.
                    if (reportReconciliationElement.Indent < 1)
                    {
                        WriteReportSeperator(body);
                    }

                    var indent = reportReconciliationElement.Indent; 
                    string lineClass = lineClass = reportReconciliationElement.Indent == 0 ? "line0" : (reportReconciliationElement.Indent == 1 ? "line1" : "line");

                    // Extra elements from configuration may belong to other sections. Only
                    // elements whose section flags overlap the requested flags are printed. The
                    // cast requires every element to be a GaapElement.
                    if ((((GaapElement)reportReconciliationElement).SectionType & sectionType) != 0)
                    {
                        WriteReconciliationReportLine(body, reportReconciliationElement, lineClass, indent);

                        if (reportReconciliationElement.Indent < 1)
                        {
                            // The header has three entries to match the two amount divs and the
                            // description div of WriteReconciliationReportLine.
                            WriteReportHeader(body, new[] { "Umgliederung/Wertänderung", "Wert Vorjahre", "Position" });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders a reconciliation row. The id and class are set before the tabulators are added,
        /// followed by the current ReportValue, the PreviousValue, and the description, which is
        /// also used as a tooltip. The indent is passed in separately from the element.
        /// </summary>
        private static void WriteReconciliationReportLine(XElement body, IReportReconciliationElement gaapElement, string lineClass, int indent)
        {
            var line = new XElement("div");

            line.SetAttributeValue("id", gaapElement.Id);
            line.SetAttributeValue("class", lineClass);
            body.Add(line);

            for (var i = 0; i < indent; i++)
            {
                var tabulator = new XElement("div");
                tabulator.SetValue(string.Empty);
                tabulator.SetAttributeValue("class", "tabulator");
                line.Add(tabulator);
            }

            var amount = new XElement("div");
            amount.SetValue(gaapElement.ReportValue);
            amount.SetAttributeValue("class", "amount");
            line.Add(amount);

            var amountVorjahre = new XElement("div");
            amountVorjahre.SetValue(gaapElement.PreviousValue);
            amountVorjahre.SetAttributeValue("class", "amount");
            line.Add(amountVorjahre);

            var position = new XElement("div");
            position.SetValue(gaapElement.DisplayName);
            position.SetAttributeValue("title", gaapElement.DisplayName);
            position.SetAttributeValue("class", "description");
            line.Add(position);
        }

        /// <summary>
        /// The separator is an empty div whose spacing comes only from the "seperator" CSS class.
        /// CreateReport writes two of them in a row to mark a new part.
        /// </summary>
        private static void WriteReportSeperator(XElement body)
        {
            if (body != null)
            {
                var seperator = new XElement("div");
                seperator.SetAttributeValue("class", "seperator");
                seperator.SetValue(string.Empty);
                body.Add(seperator);
            }
        }
    }
}
