/*
 * Prints, in portrait, every presentation GAAP element that has at least one account mapped to it.
 * Each appears as a heading line followed by a two-column table listing those accounts by id and
 * name. Elements with no mapped account are left out entirely.
 */
using System;
using System.Collections.Generic;

using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	public class PdfMappingTaxonomy : PdfBasicReport
	{
		public override String GetTitle()
		{
			return "E-Bilanz mit Kontenzuordnungen";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				foreach (GaapElement gaapElement in GaapElementsRepository.Instance.GetPresentationGaapElements())
				{
					IList<Account> accounts = MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(gaapElement);
					if (accounts.Count > 0)
					{
						// Shows "MappingName: DisplayName", or only the display name when the
						// mapping name is empty.
						String taxonomy = gaapElement.MappingName + ": " + gaapElement.DisplayName;
						if (String.IsNullOrEmpty(gaapElement.MappingName))
							taxonomy = gaapElement.DisplayName;

						pdfFile.AddLine(taxonomy);

						pdfFile.CreateTable(PdfHelperSettings.WidthOffset, PdfHelperSettings.WidthDynamic);

						foreach (Account account in accounts)
							pdfFile.AddRow(new String[] { "", account.DisplayId + " " + account.DisplayName }, -1);

						pdfFile.AddTable();
					}
				}
			}
		}
	}
}
