/*
 * Writes the E-Bilanz report. It first writes a two-column table of the GCD elements, including
 * empty ones if the constructor asked for them, then the GAAP presentation elements of the
 * sections in use. A GAAP element with no value to report is skipped unless some descendant has
 * one. Each top-level element starts a new page with the report header.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EBalanceData.Model;
using EBalanceData.Repositories;
using EBalanceData.Model.Enums;

namespace EBalanceWriter
{
	public class PdfSendingBalance : PdfBasicReport
	{
		private Boolean m_withEmptyElements;

		public PdfSendingBalance(Boolean withEmptyElements)
		{
			this.m_withEmptyElements = withEmptyElements;
		}

		public override String GetTitle()
		{
			return "E-Bilanz";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				IList<GcdElement> gcdElements = GcdElementsRepository.Instance.GetReportElements(this.m_withEmptyElements);

				pdfFile.CreateTable(PdfHelperSettings.WidthDynamic, -60.0f);

				foreach (GcdElement gcdElement in gcdElements)
					pdfFile.AddRow(new String[] { gcdElement.DisplayName, gcdElement.ReportValue }, gcdElement.PresentationLevel);

				pdfFile.AddTable();

				SectionType sectionType = SectionType.Section1;
				if (GcdElementsRepository.Instance.GetStatementType() == StatementType.CompleteStatement)
					sectionType |= SectionType.Section2;

				var elements = GaapElementsRepository
					.Instance
					.GetPresentationGaapElements()
					.Where(g => (g.SectionType & sectionType) > 0);

				foreach (var element in elements)
				{
					Int32 presentationLevel = element.PresentationLevel;

					if (!element.HasValueToReport)
					{
						// A parent without its own value is kept when any descendant reports a
						// value, so the tree above reported values stays visible.
						var descendents = element.Descendants().Cast<GaapElement>();
						if (!descendents.Any(e => e.HasValueToReport))
						{
							continue;
						}
					}

					// A level below 1 marks the start of a section: the open table is added, a new
					// page and header are written, and a fresh two-column table is opened for the
					// rows that follow.
					if (presentationLevel < 1)
					{
						// Neue Seite für die neue Sektion
						pdfFile.AddTable();
						pdfFile.AddPage(this.IsOrientationPortrait());

						this.WriteReportHeader(pdfFile, this.GetTitle());

						pdfFile.CreateTable(PdfHelperSettings.WidthDynamic, PdfHelperSettings.WidthAmount);
					}

					pdfFile.AddRow(new String[] { element.DisplayName, element.ReportValue }, presentationLevel);
				}

				// Adds the last open table, which holds the rows of the final section.
				pdfFile.AddTable();
			}
		}
	}
}
