/*
 * Writes the taxable profit determination. The additional sections for sole companies and
 * partnerships are combined as flags according to the GCD data. Every report element of those
 * sections is printed as a name line followed by a small table with its value or explanation. The
 * constructor flag decides whether a non-empty comment is printed in its own table before the
 * value.
 */
using System;
using System.Collections.Generic;

using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	/// <summary>
	/// Klasse zum Erzeugen eines PDF-Dokumentes zur steuerlichen Gewinnermittlung
	/// </summary>
	public class PdfTaxableProfitLoss : PdfBasicReport
	{
		private Boolean m_withComments;

		public PdfTaxableProfitLoss(Boolean withComments)
		{
			this.m_withComments = withComments;
		}

		public override String GetTitle()
		{
			return "Steuerliche Gewinnermittlung";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				// Starts with no flags, and each variant that is present adds its section, so both
				// present gives Additionals1 together with Additionals2.
				SectionType sections = SectionType.Undefined;

				if (GcdElementsRepository.Instance.HasTaxableProfitLoss())
					sections |= SectionType.Additionals1;

				if (GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
					sections |= SectionType.Additionals2;

				IList<GaapElement> reportElements =
					GaapElementsRepository.Instance.GetReportElements(sections, TaxonomyFilterTypes.WithReconciliation);

				foreach (IReportGaapElement reportElement in reportElements)
				{
					pdfFile.AddLine(reportElement.DisplayName);

					if (this.m_withComments)
					{
						if (!String.IsNullOrEmpty(reportElement.Comment))
						{
							pdfFile.CreateTable(
								PdfHelperSettings.WidthOffset,
								35.0f,
								PdfHelperSettings.WidthDynamic);
							pdfFile.AddRow(new String[] { "", "Kommentar:", PdfHelperDocument.CheckNewLine(reportElement.Comment) }, -1);
							pdfFile.AddTable();
						}
					}

					pdfFile.CreateTable(
						PdfHelperSettings.WidthOffset,
						35.0f,
						PdfHelperSettings.WidthDynamic);

					// The cast holds because the list contains GaapElement objects. Amount
					// elements are labelled "Wert"; all other element types are labelled
					// "Erläuterungen:".
					pdfFile.AddRow(
						new String[] {
							"",
							((GaapElement)reportElement).ElementType == EBalanceData.Model.Enums.ElementType.Amount ? "Wert" : "Erläuterungen:",
							PdfHelperDocument.CheckNewLine(reportElement.ReportValue) },
						-1);
					pdfFile.AddTable();
				}
			}
		}
	}
}
