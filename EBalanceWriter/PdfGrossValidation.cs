/*
 * Produces a landscape PDF that lists fixed-asset corrections needed before filing. It has two
 * sections: assets whose balance sheet value differs from the gross statement of changes, and
 * assets whose carrying amount at the end of the previous period is inconsistent. The accounting
 * type is read once in the constructor. Type E selects a narrow layout with tax values only; any
 * other type selects a wide layout with trade, reconciliation and tax columns. Each section turns
 * its repository results into DataRow objects and passes them to the private WriteReportData
 * overload. That overload prints a title, a header table and a separate data table.
 */
using System.Collections.Generic;
using System.Linq;

using EBalanceData.Common;
using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
    public class PdfGrossValidation : PdfBasicReport
    {
        #region Properties

        /// <summary>
        /// Read once at construction and used by both layouts and by
        /// GetStatementOfChangesGrossValue. A later change in the repository is not seen by this
        /// instance.
        /// </summary>
        private readonly AccountingType _accountingType;

        #endregion

        #region Constructor

        public PdfGrossValidation()
        {
            _accountingType = GcdElementsRepository.Instance.GetAccountingType();
        }

        #endregion

        #region Override Methods

        public override string GetTitle()
        {
            return "Folgende Korrekturen sind notwendig";
        }

        protected override bool IsOrientationPortrait()
        {
            return false;
        }

        /// <summary>
        /// Both repository queries run before anything is written. The balance-difference section
        /// always comes before the carrying-amount section.
        /// </summary>
        protected override void WriteReportData(PdfHelperDocument pdfFile)
        {
            if (pdfFile != null)
            {
                var statementOfChangesRepository = StatementOfChangesRepository.Instance;
                var invalidStatementOfChanges = statementOfChangesRepository.GetInvalidateStatementOfChanges();
                var invalidCarryingAmountAtEndOfPreviousPeriod = statementOfChangesRepository.GetInvalidCarryingAmountAtEndOfPreviousPeriod();

                WriteDifferencesBetweenBalanceAndStatementOfChanges(pdfFile, invalidStatementOfChanges);
                WriteInvalidCarryingAmountAtEndOfPreviousPeriod(pdfFile, invalidCarryingAmountAtEndOfPreviousPeriod);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Prints nothing when the dictionary is empty. Rows are sorted by the element's Key. Each
        /// dictionary value is cast to StatementOfChangesGross, so any other IStatementOfChanges
        /// implementation throws an InvalidCastException.
        /// </summary>
        private void WriteDifferencesBetweenBalanceAndStatementOfChanges(PdfHelperDocument pdfFile, Dictionary<GaapElement, IStatementOfChanges> statementOfChangesElements)
        {
            if (statementOfChangesElements.Count == 0)
            {
                return;
            }

            // The header and the data rows are written as two separate tables (see
            // WriteReportData). So widths and rowsWidth must each have as many entries as header
            // and cells have, here 3 or 7.
            float[] widths;
            string[] header;
            float[] rowsWidth;

            // Only type E gets the three-column layout comparing the tax balance with the gross
            // tax value. Every other type, not only B, gets the seven-column layout.
            if (_accountingType == AccountingType.E)
            {
                widths = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f
                };

                header = new[] {
                    "Bilanzeintrag",
                    "E-Bilanz Steuerrecht",
                    "Anlagespiegel brutto Steuerrecht"
                };

                rowsWidth = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f
                };
            }
            else
            {
                widths = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f,
                    PdfHelperSettings.WidthText * 0.9f
                };

                header = new[] {
                    "Bilanzeintrag",
                    "E-Bilanz Handelsrecht",
                    "E-Bilanz Uberleitung",
                    "E-Bilanz Steuerrecht",
                    "Anlagespiegel brutto Handelsrecht",
                    "Anlagespiegel brutto Uberleitung",
                    "Anlagespiegel brutto Steuerrecht"
                };

                rowsWidth = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f,
                    PdfHelperSettings.WidthAmount * 0.9f
                };
            }

            IList<DataRow> allRows = new List<DataRow>();
            foreach (var statementOfChanges in statementOfChangesElements.OrderBy(item => item.Key.Key))
            {
                var value = (StatementOfChangesGross)statementOfChanges.Value;

                string[] cells;
                if (_accountingType == AccountingType.E)
                {
                    // The balance sheet's tax value (ReconciliationBalance) is placed next to the
                    // gross tax value from the asset schedule, so the user can see the difference.
                    cells = new[] {
                       statementOfChanges.Key.DisplayName,
                       ConvertValueToText(statementOfChanges.Key.ReconciliationBalance),
                       GetStatementOfChangesGrossTextValue(value.AmountAtEndOfPeriod)
                    };
                }
                else
                {
                    // The reconciliation column adds the adjustment and the reclassification
                    // through Add. The last three cells come from the asset schedule: trade value,
                    // difference, and the combined value from GetStatementOfChangesGrossValue.
                    cells = new[] {
                        statementOfChanges.Key.DisplayName,
                        ConvertValueToText(statementOfChanges.Key.Financial),
                        ConvertValueToText(statementOfChanges.Key.ReconciliationAdjustment.Add(statementOfChanges.Key.ReconciliationReclassification)),
                        ConvertValueToText(statementOfChanges.Key.ReconciliationBalance),
                        ConvertValueToText(value.AmountAtEndOfPeriod?.TradeValue),
                        ConvertValueToText(value.AmountAtEndOfPeriod?.DifferenceTradeToTaxValue),
                        GetStatementOfChangesGrossTextValue(value.AmountAtEndOfPeriod)
                    };
                }

                // This section indents by PresentationLevel minus 2, so an element at level 4 is
                // indented two steps. The carrying-amount section subtracts 5 instead.
                var dataRow = new DataRow { Level = statementOfChanges.Key.PresentationLevel - 2, Cells = cells };
                allRows.Add(dataRow);
            }

            WriteReportData(
                pdfFile,
                title:  "Die Werte der Anlagegüter müssen in der Bilanz und im Anlagespiegel gleich sein. Korrigieren Sie bitte die abweichenden Werte in der Bilanz oder im Anlagespiegel.",
                columns: widths,
                header: header,
                rowsColumns: rowsWidth,
                dataRows: allRows
            );
        }

        /// <summary>
        /// Prints nothing when the list is empty. Otherwise it writes one row per item, sorted by
        /// its Key, with the previous period's carrying amount, the cost at the start of the period
        /// and the cumulative depreciation. Each of these appears either as a single gross value
        /// (type E) or as a trade, difference and gross triple.
        /// </summary>
        private void WriteInvalidCarryingAmountAtEndOfPreviousPeriod(PdfHelperDocument pdfFile, IList<StatementOfChangesGross> statementOfChangesElements)
        {
            if (statementOfChangesElements.Count == 0)
            {
                return;
            }

            float[] widths;
            string[] header;
            float[] rowsWidth;

            if (_accountingType == AccountingType.E)
            {
                widths = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f
                };

                header = new[] {
                    "Bilanzeintrag",
                    "Buchwert Ende Vorperiode",
                    "AHK Anfang Periode",
                    "Kum. AfA Anfang Periode"
                };

                rowsWidth = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f
                };
            }
            else
            {
                widths = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f,
                    PdfHelperSettings.WidthText * 0.8f
                };

                header = new[] {
                    "Bilanzeintrag",
                    "Buchwert Ende Vorperiode Handelsrecht",
                    "Buchwert Ende Vorperiode Uberleitung",
                    "Buchwert Ende Vorperiode Steuerrecht",
                    "AHK Anfang Periode Handelsrecht",
                    "AHK Anfang Periode Uberleitung",
                    "AHK Anfang Periode Steuerrecht",
                    "Kum. AfA Anfang Periode Handelsrecht",
                    "Kum. AfA Anfang Periode Uberleitung",
                    "Kum. AfA Anfang Periode Steuerrecht"
                };

                rowsWidth = new[] {
                    PdfHelperSettings.WidthDynamic,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f,
                    PdfHelperSettings.WidthAmount * 0.8f
                };
            }

            IList<DataRow> allRows = new List<DataRow>();
            // Sorted by the Key of each StatementOfChangesGross item itself, not by a dictionary
            // key as in the other section.
            foreach (var statementOfChanges in statementOfChangesElements.OrderBy(item => item.Key))
            {
                string[] cells;
                if (_accountingType == AccountingType.E)
                {
                    cells = new[] {
                       statementOfChanges.DisplayName,
                       GetStatementOfChangesGrossTextValue(statementOfChanges.CarryingAmountAtEndOfPreviousYear),
                       GetStatementOfChangesGrossTextValue(statementOfChanges.CostAtBeginningOfPeriod),
                       GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationAtBeginningOfPeriod)
                    };
                }
                else
                {
                    cells = new[] {
                        statementOfChanges.DisplayName,
                        ConvertValueToText(statementOfChanges.CarryingAmountAtEndOfPreviousYear?.TradeValue),
                        ConvertValueToText(statementOfChanges.CarryingAmountAtEndOfPreviousYear?.DifferenceTradeToTaxValue),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CarryingAmountAtEndOfPreviousYear),
                        ConvertValueToText(statementOfChanges.CostAtBeginningOfPeriod?.TradeValue),
                        ConvertValueToText(statementOfChanges.CostAtBeginningOfPeriod?.DifferenceTradeToTaxValue),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.CostAtBeginningOfPeriod),
                        ConvertValueToText(statementOfChanges.DepreciationAtBeginningOfPeriod?.TradeValue),
                        ConvertValueToText(statementOfChanges.DepreciationAtBeginningOfPeriod?.DifferenceTradeToTaxValue),
                        GetStatementOfChangesGrossTextValue(statementOfChanges.DepreciationAtBeginningOfPeriod)
                    };
                }

                var dataRow = new DataRow { Level = statementOfChanges.PresentationLevel - 5, Cells = cells };
                allRows.Add(dataRow);
            }

            // The title states the rule being checked: carrying amount equals cost minus
            // cumulative depreciation. For example, cost 10.000 and depreciation 4.000 require a
            // carrying amount of 6.000.
            WriteReportData(
                pdfFile,
                title: "Der Wert „Buchwert Ende Vorperiode“ ist nicht korrekt hinterlegt. Der Buchwert entspricht den AHK zum Anfang der Periode abzüglich der Kum. AfA zum Anfang der Periode." +
                       "Korrigieren Sie bitte den Wert.",
                columns: widths,
                header: header,
                rowsColumns: rowsWidth,
                dataRows: allRows
            );
        }

        /// <summary>
        /// Writes the title, then the header as a one-row table with the columns widths, then the
        /// data rows in a second table with the rowsColumns widths. If every row is skipped, the
        /// title and header still print above an empty table.
        /// </summary>
        private void WriteReportData(PdfHelperDocument pdfFile, string title, float[] columns, string[] header, float[] rowsColumns, IList<DataRow> dataRows)
        {
            pdfFile.AddLine(title);

            pdfFile.CreateTable(columns);
            pdfFile.AddSimpleRow(header, 0, RowType.Header);
            pdfFile.AddTable();

            pdfFile.CreateTable(rowsColumns);
            foreach (var dataRow in dataRows)
            {
                // Skip(1) ignores the display name. A row is printed only if at least one value
                // cell is neither null nor empty.
                if (dataRow.Cells.Skip(1).Any(cell=> !string.IsNullOrEmpty(cell)))
                {
                    pdfFile.AddSimpleRow(dataRow.Cells, dataRow.Level, RowType.None);
                }
            }
            pdfFile.AddTable();
        }

        /// <summary>
        /// For type E the result is TaxValue. For type B it is TradeValue plus
        /// DifferenceTradeToTaxValue, where a missing part is treated as absent rather than as
        /// zero. Trade 1000 with difference -200 gives 800; trade 1000 with a null difference gives
        /// 1000; both null gives null. Any other type, or a null argument, gives null.
        /// </summary>
        private decimal? GetStatementOfChangesGrossValue(StatementOfChangesValue statementOfChangesGross)
        {
            decimal? result = null;
            switch (_accountingType)
            {
                case AccountingType.E:
                    result = statementOfChangesGross?.TaxValue;
                    break;
                case AccountingType.B:
                    result = (statementOfChangesGross?.TradeValue == null) ? statementOfChangesGross?.DifferenceTradeToTaxValue :
                        (statementOfChangesGross?.DifferenceTradeToTaxValue == null) ? statementOfChangesGross?.TradeValue :
                            statementOfChangesGross?.TradeValue + statementOfChangesGross?.DifferenceTradeToTaxValue;
                    break;
            }

            return result;
        }

        /// <summary>
        /// This path supplies every gross cell, so those cells follow the accounting-type rules
        /// above.
        /// </summary>
        private string GetStatementOfChangesGrossTextValue(StatementOfChangesValue statementOfChangesGross)
        {
            var value = GetStatementOfChangesGrossValue(statementOfChangesGross);

            return ConvertValueToText(value);
        }

        #endregion

        #region Local class

        /// <summary>
        /// One table row before printing. Level is the indent passed to AddSimpleRow, and Cells[0]
        /// is the display name that WriteReportData ignores when it decides whether to print the
        /// row.
        /// </summary>
        private class DataRow
        {
            public int Level { get; set; }
            public string[] Cells { get; set; }
        }

        #endregion
    }
}
