/*
 * Builds a landscape PDF with three tables of gross statement-of-changes figures: a summary,
 * acquisition and production costs, and depreciation. WriteReportData loads the elements once and
 * keeps those with a presentation level above 4 whose descendants carry a value for the current
 * report type. It then passes that same list, in that order, to the three section writers. Each
 * section turns every element into a DataRow and hands its widths and headings to the private
 * WriteReportData overload. Which figure a cell shows is chosen by the PrintDialogReportType given
 * to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using EBalanceData.Model;
using EBalanceData.Common;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    // Pdf Ausgabe Beilage zur Bilanz Brutto (Bewegungsbilanz)
    public class PdfGross :  PdfBasicReport
    {
        // Gets the printRecontionReportType
        private readonly PrintDialogReportType _printDialogReportType;

        /// <summary>
        /// Intialisiert die PDF-Ausgabe für "PDF: Verprobungsbilanz: Bruttobilanz" oder "Taxonomie: Brutto und alle Elemente"
        /// </summary>
        /// <param name="printDialogReportType">Ausgabe vom Typ PDF oder Vorschau, siehe <see cref="PrintDialogReportType"/></param>
        public PdfGross(PrintDialogReportType printDialogReportType)
        {
            // Set once here; it decides both the title and which part of each
            // StatementOfChangesValue the amount cells show.
            _printDialogReportType = printDialogReportType;
        }

        /// <summary>
        /// Gets the report title
        /// </summary>
        public override string GetTitle()
        {
            return _printDialogReportType.GetDescription();
        }

        /// <summary>
        /// Die PDF-Ausgabe ist standardmäßig Quer-Format. Specifies whether zu erstellende Datei IsOrientationPortrait im Hochformat oder im Querformat ist.
        /// </summary>
        /// <returns>true = Hochformat oder false = Querformat</returns>
        protected override bool IsOrientationPortrait()
        {
            // Returning false selects landscape, which gives room for up to nine columns in the
            // depreciation table.
            return false;
        }

        /// <summary>
        /// Schreibt die Inhalte in die PDF-Datei. Writes the report data.
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            // A null document handler makes the method return before any repository is queried.
            if (pdfFile == null)
            {
                return;
            }

            // Gets StatementOfChangesGross Elements
            IList<StatementOfChangesGross> statementOfChangesElements = StatementOfChangesRepository.Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType()).Cast<GaapElement>().Where(e => e.PresentationLevel > 4).Where(s => s.Descendants().Cast<StatementOfChangesGross>().Any(HasReportValue)).Cast<StatementOfChangesGross>().ToList();

            // Zusammenfassung
            WriteReportDataSummary(pdfFile, statementOfChangesElements);

            // Anschaffungs- und Herstellkosten
            WriteReportDataAcquisitionAndProductionCosts(pdfFile, statementOfChangesElements);

            // Abschreibungen
            WriteReportDataDepreciation(pdfFile, statementOfChangesElements);
        }

        /// <summary>
        /// Summary
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        /// <param name="statementOfChangesElements">List of StatementOfChanges Elements</param>
        private void WriteReportDataSummary(PdfHelperDocument pdfFile, IList<StatementOfChangesGross> statementOfChangesElements)
        {
            // Header widths use WidthText and data widths use WidthAmount, both scaled by 0.9.
            // Each array needs as many entries as headerValues and the Cells below (six here),
            // because header and data go into separate tables whose columns should line up.
            float[] dataWidths = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f };
            string[] headerValues = { "Bilanzeintrag", "Buchwert zum Ende Periode", "AHK zum Ende Periode", "Abschreibungen Ende Periode", "Zuschreibungen", "Buchwert Ende Vorperiode" };
            float[] rowsValues = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f };

            // Erzeuge Daten
            IList<DataRow> dataRows = new List<DataRow>();
            // The list is already filtered, so every element here has PresentationLevel 5 or more.
            // Elements with deeper levels are included as well as their parents.
            foreach (StatementOfChangesGross statementOfChanges in statementOfChangesElements)
            {
                // Level subtracts 5, so the shallowest included level becomes 0; for example,
                // PresentationLevel 7 gives Level 2. The result is passed to AddSimpleRow as the
                // row level.
                dataRows.Add(new DataRow
                {
                    Level = statementOfChanges.PresentationLevel - 5,
                    Cells = new[]
                    {
                        statementOfChanges.DisplayName,
                        GetStatementOfChangesGrossTextValue(statementOfChanges.AmountAtEndOfPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostAtEndOfPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CumulativeDepreciation),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.Revaluation),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CarryingAmountAtEndOfPreviousYear)
                    }
                });
            }
            // An element whose five amount cells are all empty gets no row here, even though it
            // passed the descendant filter.
            WriteReportData(pdfFile, "Zusammenfassung", dataWidths, headerValues, rowsValues, dataRows);
        }

        /// <summary>
        /// AcquisitionAndProduction
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        /// <param name="statementOfChangesElements">List of StatementOfChanges Elements</param>
        private void WriteReportDataAcquisitionAndProductionCosts(PdfHelperDocument pdfFile, IList<StatementOfChangesGross> statementOfChangesElements)
        {
            // Eight columns: the name plus seven cost figures, matching headerValues and the Cells
            // below.
            float[] dataWidths = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f };
            string[] headerValues = { "Bilanzeintrag", "AHK zum Ende Periode", "AHK zum Anfang Periode", "AHK Diff. Vorperiode", "AHK Zugänge", "AHK Abgänge", "AHK Umbuchungen", "AHK Währungsdiff." };
            float[] rowsValues = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f };

            // Erzeuge Daten
            IList<DataRow> dataRows = new List<DataRow>();
            foreach (StatementOfChangesGross statementOfChanges in statementOfChangesElements)
            {
                // Uses the same Level mapping as the summary. CostAtEndOfPeriod appears both here
                // and in the summary's AHK column.
                dataRows.Add(new DataRow
                {
                    Level = statementOfChanges.PresentationLevel - 5,
                    Cells = new[]
                    {
                        statementOfChanges.DisplayName,
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostAtEndOfPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostAtBeginningOfPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostDifferencesVersusPreviousPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostAdditions),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostDisposals),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostReclassifications),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostChangesDueCurrencyTranslation)
                    }
                });
            }
            // Erzeuge Anschaffungs- und Herstellkosten
            WriteReportData(pdfFile, "Anschaffungs- und Herstellkosten", dataWidths, headerValues, rowsValues, dataRows);
        }

        /// <summary>
        /// Depreciation
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        /// <param name="statementOfChangesElements">List of StatementOfChanges Elements</param>
        private void WriteReportDataDepreciation(PdfHelperDocument pdfFile, IList<StatementOfChangesGross> statementOfChangesElements)
        {
            // Nine columns: the name plus eight depreciation figures, the widest of the three
            // tables.
            float[] dataWidths = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f, PdfHelperSettings.WidthText * 0.9f };
            string[] headerValues = { "Bilanzeintrag", "AfA zum Ende Periode", "AfA zum Anfang Periode", "AfA Diff.Vorperiode", "AfA der Periode", "AfA, neutrale Zugänge", "AfA, neutrale Abgänge", "AfA Umbuchungen", "AfA Währungsdiff." };
            float[] rowsValues = { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f, PdfHelperSettings.WidthAmount * 0.9f };

            // Erzeuge Daten
            IList<DataRow> dataRows = new List<DataRow>();
            foreach (StatementOfChangesGross statementOfChanges in statementOfChangesElements)
            {
                // CumulativeDepreciation fills the first amount column here and also the summary's
                // depreciation column.
                dataRows.Add(new DataRow
                {
                    Level = statementOfChanges.PresentationLevel - 5,
                    Cells = new[]
                    {
                        statementOfChanges.DisplayName,
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CumulativeDepreciation),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationAtBeginningOfPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationDifferencesVersusPreviousPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationCurrentPeriod),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationAddition),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationRelease),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationReclassifications),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationChangesDueCurrencyTranslation)
                    }
                });
            }
            // Erzeuge Abschreibungen
            WriteReportData(pdfFile, "Abschreibungen", dataWidths, headerValues, rowsValues, dataRows);
        }

        /// <summary>
        /// Writes the report data
        /// </summary>
        /// <param name="pdfFile">Der Datei-Handler</param>
        /// <param name="title">Der Titel</param>
        /// <param name="columns">Generierte Unterstützung zur Ausgabe von Text als PDF</param>
        /// <param name="header">Values of header</param>
        /// <param name="rowsColumns">Generierte Unterstützung zur Ausgabe von Text als PDF</param>
        /// <param name="dataRows">Values of data rows</param>
        private void WriteReportData(PdfHelperDocument pdfFile, string title, float[] columns, string[] header, float[] rowsColumns, IList<DataRow> dataRows)
        {
            // Titel
            pdfFile.AddLine(title);

            // echo kopf
            pdfFile.CreateTable(columns);
            // The header goes into its own table, built with the WidthText-based widths and closed
            // at once. The data table is then created with rowsColumns.
            pdfFile.AddSimpleRow(header, 0, RowType.Header);
            pdfFile.AddTable();

            // echo daten
            pdfFile.CreateTable(rowsColumns);
            // Rows are written in list order, so the order returned by the repository is the order
            // printed.
            foreach (DataRow data in dataRows)
            {
                // hide empty rows
                if (data.Cells.Skip(1).Any(cell => !string.IsNullOrEmpty(cell)))
                {
                     // Only rows with at least one non-empty amount cell reach this call. Skip(1)
                     // ignores the display name, so a row with a name but no figures is hidden.
                     pdfFile.AddSimpleRow(data.Cells, data.Level, RowType.None);
                }
            }
            // Added even when every row was hidden, leaving only the header table with content.
            pdfFile.AddTable();
        }

        /// <summary>
        /// Has Gaap Element a value in one of the import types
        /// </summary>
        /// <param name="statementOfChangesGross">StatementOfChangesGross</param>
        /// <returns>value, bool = true, if value is set</returns>
        private bool HasReportValue(StatementOfChangesGross statementOfChangesGross)
        {
            // True if any property listed by GetPropertiesNotNull yields a non-null amount through
            // GetStatementOfChangesGrossValue. So for the trade report type, an element holding
            // only a TaxValue counts as empty.
            return statementOfChangesGross.GetPropertiesNotNull<StatementOfChangesValue>().Any(propertyInfo => GetStatementOfChangesGrossValue(statementOfChangesGross.GetPropertyValue<StatementOfChangesValue>(propertyInfo.Name)).HasValue);
        }

        /// <summary>
        /// Gets StatementOfChanges Value by print type
        /// </summary>
        /// <param name="statementOfChangesGross">StatementOfChangesGross</param>
        /// <returns>value, bool = true, if value is set</returns>
        private decimal? GetStatementOfChangesGrossValue(StatementOfChangesValue statementOfChangesGross)
        {
            // Starts as null, so a report type not handled below yields null everywhere.
            // HasReportValue then selects no element, and every table has no data rows.
            decimal? statementOfChangesValue = null;
            switch (_printDialogReportType)
            {
                case PrintDialogReportType.PdfStatementOfChangesGross:
                    // The null-conditional access makes a null StatementOfChangesValue produce
                    // null in every case of this switch.
                    statementOfChangesValue = statementOfChangesGross?.TaxValue;
                    break;

                // Sums the trade value and the trade-to-tax difference, treating a missing part as
                // absent rather than zero. The result is null only when both parts are missing.
                case PrintDialogReportType.PdfStatementOfChangesGrossTax:
                    // if both are null, result should be null
                    if (statementOfChangesGross?.TradeValue == null && statementOfChangesGross?.DifferenceTradeToTaxValue == null)
                    {
                        statementOfChangesValue = null;
                    }
                    // if TradeValue has value and DifferenceTradeToTaxValue is null
                    else if (statementOfChangesGross?.DifferenceTradeToTaxValue == null && statementOfChangesGross?.TradeValue != null)
                    {
                        // Example: TradeValue 1000 with a null difference gives 1000.
                        statementOfChangesValue = statementOfChangesGross.TradeValue;
                    }
                    // if DifferenceTradeToTaxValue has value and TradeValue is null
                    else if (statementOfChangesGross?.TradeValue == null && statementOfChangesGross?.DifferenceTradeToTaxValue != null)
                    {
                        // Example: a null TradeValue with difference 200 gives 200.
                        statementOfChangesValue = statementOfChangesGross.DifferenceTradeToTaxValue;
                    }
                    // if both has value
                    else if (statementOfChangesGross?.TradeValue != null && statementOfChangesGross?.DifferenceTradeToTaxValue != null)
                    {
                        // Example: TradeValue 1000 with difference -200 gives 800.
                        statementOfChangesValue = statementOfChangesGross.TradeValue + statementOfChangesGross.DifferenceTradeToTaxValue;
                    }
                    break;

                case PrintDialogReportType.PdfStatementOfChangesGrossTrade:
                    // For the trade report, only the trade value is shown and the difference is
                    // ignored.
                    statementOfChangesValue = statementOfChangesGross?.TradeValue;
                    break;

                case PrintDialogReportType.PdfStatementOfChangesGrossReconciliations:
                    // For the reconciliation report, only the difference between trade and tax
                    // value is shown.
                    statementOfChangesValue = statementOfChangesGross?.DifferenceTradeToTaxValue;
                    break;
            }
            return statementOfChangesValue;
        }

        /// <summary>
        /// Formate den Betrag aufgrund des culture
        /// </summary>
        /// <param name="statementOfChangesGross">statementOfChangesGross</param>
        /// <returns>Text des Betrages</returns>
        private string GetStatementOfChangesGrossTextValue(StatementOfChangesValue statementOfChangesGross)
        {
            // Selects the value for the current report type, then turns it into cell text through
            // the inherited ConvertValueToText.
            decimal? value = GetStatementOfChangesGrossValue(statementOfChangesGross);
            return ConvertValueToText(value);
        }

        /// <summary>
        /// eine Reihe in der PDF-Ausgabe
        /// </summary>
        private class DataRow
        {
            /// <summary>
            /// Row level handed to AddSimpleRow: the element's PresentationLevel minus 5.
            /// </summary>
            public int Level { get; set; }
            /// <summary>
            /// Cells[0] is the display name and the rest are amount texts. WriteReportData looks
            /// only at the cells after the first when deciding whether to hide a row.
            /// </summary>
            public string[] Cells { get; set; }
        }
    }
}
