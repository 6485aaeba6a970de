/*
 * Produces a landscape capture list of the reconciliation entries. A single six-column header is
 * added once, then every presentation GAAP element that carries a reconciliation element is
 * written. Each reconciliation value becomes its own one-row table, so an element with several
 * values spans several rows, with the position name and previous value shown only on the first.
 * Elements whose reconciliation values array is null are skipped; an empty array yields one row
 * with only the name and previous value.
 */
using System;
using System.Globalization;

using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	/// <summary>
	/// Klasse zum Erzeugen eines PDF-Dokumentes der Überleitungsrechnung
	/// </summary>
	public class PdfReconciliationList : PdfBasicReport
	{
		public override String GetTitle()
		{
			return "Erfassungsliste";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return false;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				CultureInfo culture = new CultureInfo("de-DE");

				// The 5.0f column stays empty in every row and only separates the amounts from the
				// reconciliation type.
				pdfFile.AddTableHeader(
								new float[] { 
									PdfHelperSettings.WidthDynamic, 
									PdfHelperSettings.WidthAmount, 
									PdfHelperSettings.WidthAmount, 
									5.0f,
									40.0f,
									75.0f},
								new String[] { 
					"Position",
					"Vorjahreswert",
					"Wert",
					"",
					"Überleitungsart",
					"Gegenposition"});

				foreach (GaapElement element in GaapElementsRepository.Instance.GetPresentationGaapElements())
				{
					ReconciliationElement reconciliationElement = element.ReconciliationElement;

					if (null != reconciliationElement)
					{
						String displayName = element.DisplayName;
						// Stays empty when there is no previous value, so no zero amount is
						// printed in its place.
						String positionValue = String.Empty;
						if (reconciliationElement.PreviousValue.HasValue)
							positionValue = String.Format(culture.NumberFormat, "{0:C}", reconciliationElement.PreviousValue);

						if (reconciliationElement.ReconciliationValues != null)
						{
							if (reconciliationElement.ReconciliationValues.Length > 0)
							{
								Boolean first = true;

								foreach (ReconciliationValue reconciliationValue in reconciliationElement.ReconciliationValues)
								{
									// Amounts use the German currency format, e.g. 200 gives
									// "200,00 €".
									String value = String.Format(culture.NumberFormat, "{0:C}", reconciliationValue.Value);
									// The type column shows the enum value's description text, the
									// same GetDescription call that PrintDialogReport uses for its
									// names.
									String reconciliationType = reconciliationValue.ReconciliationType.GetDescription();
									String taxonomyElement = reconciliationValue.TaxonomyElement.DisplayName;

									pdfFile.CreateTable(
										PdfHelperSettings.WidthDynamic, 
										PdfHelperSettings.WidthAmount, 
										PdfHelperSettings.WidthAmount,
										5.0f,
										40.0f,
										75.0f);

									// Only the first value row carries the element's name and
									// previous value. Later rows leave those columns blank so
									// their values read as belonging to the same position.
									if (first)
									{
										pdfFile.AddRow(
											new String[] {
												displayName, 
												positionValue, 
												value,
												String.Empty,
												reconciliationType,
												taxonomyElement },
											-1);
										first = false;
									}
									else
									{
										pdfFile.AddRow(
											new String[] {
												String.Empty,
												String.Empty,
												value,
												String.Empty,
												reconciliationType,
												taxonomyElement },
											-1);
									}

									pdfFile.AddTable();
								}
							}
							else
							{
								pdfFile.CreateTable(
										PdfHelperSettings.WidthDynamic,
										PdfHelperSettings.WidthAmount,
										PdfHelperSettings.WidthAmount,
										5.0f,
										40.0f,
										75.0f);

								pdfFile.AddRow(
									new String[] {
										displayName,
										positionValue,
										String.Empty,
										String.Empty,
										String.Empty,
										String.Empty },
									-1);

								pdfFile.AddTable();
							}
						}
					}
				}
			}
		}
	}
}
