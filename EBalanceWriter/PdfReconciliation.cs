/*
 * Writes the reconciliation report by walking, in order, the GAAP report elements of the balance
 * sections in use, with extra configured elements placed in front. Elements with an indent below 1
 * are headings that are only remembered; the first indented element after one writes that heading.
 * Every heading after the first starts on a new page with the report header. Each indented element
 * in the chosen sections gets a four-column row with previous value, combined reconciliation
 * amount and tax balance value; other elements get a two-column explanation layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	/// <summary>
	/// Klasse zum Erzeugen eines PDF-Dokumentes der Überleitungsrechnung
	/// </summary>
	public class PdfReconciliation : PdfBasicReport
	{
		public override String GetTitle()
		{
			return "Überleitungsrechnung";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				CultureInfo culture = new CultureInfo("de-DE");

				Boolean firstHeading = true;
				String lastHeading = String.Empty;

				// Section1 is always included and a complete statement adds Section2 as a second
				// flag, so the later bit test matches elements of either section.
				SectionType sectionType = SectionType.Section1;
				if (GcdElementsRepository.Instance.GetStatementType() == StatementType.CompleteStatement)
					sectionType |= SectionType.Section2;

				IList<GaapElement> elements = GaapElementsRepository.Instance.GetReportElements(sectionType, TaxonomyFilterTypes.WithReconciliation);

				// Each extra element is inserted at index 0, so the extras end up in reverse order
				// ahead of the report elements: extras A then B give B, A, followed by the rest.
				foreach (GaapElement adapted in EBalanceConfiguration.Instance.GetExtraElementsForReconciliation())
					elements.Insert(0, adapted);
				
				foreach (GaapElement element in elements)
				{
					Int32 indent = element.Indent;
					if (indent < 1)
					{
						// The heading is held back so that it is printed only if an indented
						// element follows; a heading followed directly by another heading is
						// overwritten and never printed.
						lastHeading = element.DisplayName;
					}
					else
					{
						if (!String.IsNullOrEmpty(lastHeading))
						{
							// The first heading uses the page already started. Later headings add
							// the open table and begin a new page with the report header first.
							if (!firstHeading)
							{
								pdfFile.AddTable();
								pdfFile.AddPage(this.IsOrientationPortrait());
								this.WriteReportHeader(pdfFile, this.GetTitle());
							}

							firstHeading = false;
							pdfFile.CreateTable(
								PdfHelperSettings.WidthDynamic,
								PdfHelperSettings.WidthAmount,
								PdfHelperSettings.WidthAmount,
								PdfHelperSettings.WidthAmount);
							pdfFile.AddRow(new String[] { lastHeading, String.Empty, String.Empty }, 0);
							pdfFile.AddTable();

							pdfFile.AddTableHeader(
								new float[] { 
									PdfHelperSettings.WidthDynamic, 
									PdfHelperSettings.WidthAmount, 
									PdfHelperSettings.WidthAmount, 
									PdfHelperSettings.WidthAmount },
								new String[] { 
									"Position", 
									"Vorjahreswert", 
									"Umgliederung" + Environment.NewLine + "+Wertänderung",
									"Saldo" + Environment.NewLine + "Steuerbilanz" });

							// Cleared so the heading and column header are written once per
							// heading, not once per following element.
							lastHeading = String.Empty;
						}

						if ((element.SectionType & sectionType) > 0)
						{
							// Adjustment plus reclassification, combined via Add, gives the
							// value-change column. With the de-DE culture the "C" format renders
							// 1234.5 as "1.234,50 €"; a null amount is formatted as an empty
							// string.
							Decimal? amount = element.ReconciliationAdjustment.Add(element.ReconciliationReclassification);

							pdfFile.CreateTable(
								PdfHelperSettings.WidthDynamic,
								PdfHelperSettings.WidthAmount,
								PdfHelperSettings.WidthAmount,
								PdfHelperSettings.WidthAmount);
							pdfFile.AddRow(
								new String[] {
									element.DisplayName,
									element.PreviousValue,
									String.Format(culture.NumberFormat, "{0:C}", amount),
									element.ReportValue },
								indent);
							pdfFile.AddTable();
						}
						else
						{
							// Elements outside the chosen sections are shown as text: a wide
							// second column of five amount widths holds the report value as an
							// explanation under its own header.
							pdfFile.CreateTable(PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 5.0f);
							pdfFile.AddRow(new String[] { lastHeading, String.Empty, String.Empty }, 0);
							pdfFile.AddTable();

							pdfFile.AddTableHeader(
								new float[] { PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 5.0f },
								new String[] { "Position", "Erläuterung" });

							pdfFile.CreateTable(PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount * 5.0f);
							pdfFile.AddRow(new String[] { element.DisplayName, element.ReportValue }, indent);
							pdfFile.AddTable();
						}
					}
				}
			}
		}
	}
}
