/*
 * Builds the sending protocol as one combined PDF. A fixed-order list of sub-reports is chosen
 * from the GCD data, and a short table of contents with one hyperlink per sub-report is written.
 * Each sub-report then writes itself into the same document through CreateReport. The list is
 * built before the null check, so the selection and the busy-file write happen even when no
 * document is passed.
 */
using System;
using System.Collections.Generic;

using EBalanceData;
using EBalanceData.Model;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	public class PdfSendingProtocol : PdfBasicReport
	{
		public override String GetTitle()
		{
			return "Sendeprotokoll E-Bilanz";
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			List<PdfBasicReport> reports = GetReportsForSendingProtocol();

			if (null != pdfFile)
			{
				// kleines Inhaltverzeichnis am Anfang der PDF schreiben
				pdfFile.AddSeparator();
				pdfFile.AddTitle("Inhaltsverzeichnis:", "");
				pdfFile.AddDivider();
				pdfFile.AddSeparator();

				foreach (PdfBasicReport report in reports)
				{
					// The link text is the report title and the target is "Bericht: " plus that
					// title; each report is later created with its title as the third argument.
					pdfFile.AddHyperlink(report.GetTitle(), "Bericht: " + report.GetTitle());
				}
				pdfFile.AddSeparator();
				pdfFile.AddSeparator();
				pdfFile.AddDivider();
			}

			// Runs outside the null check, so pdfFile is handed to every report exactly as it was
			// received.
			foreach (PdfBasicReport report in reports)
			{
				report.CreateReport(null, pdfFile, report.GetTitle());
			}
		}

		/// <summary>
		/// Liste der Berichte im Sendeprotokoll
		/// </summary>
		private static List<PdfBasicReport> GetReportsForSendingProtocol()
		{
			FilesManager.WriteBusyFile();

			List<PdfBasicReport> pdfFiles = new List<PdfBasicReport>();
			
			// The balance always comes first, without empty elements. Every other report is added
			// only when the GCD data says it applies, in the order below.
			pdfFiles.Add(new PdfSendingBalance(false));

			if (GcdElementsRepository.Instance.HasReconciliation())
			{
				pdfFiles.Add(new PdfReconciliation());
			}

			if (GcdElementsRepository.Instance.HasTaxableProfitLoss() ||
				GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
			{
				// A single taxable profit report covers both the sole-company and partnership
				// variants, and it is created without comments.
				pdfFiles.Add(new PdfTaxableProfitLoss(false));
			}
			
			if (GcdElementsRepository.Instance.HasCommercialPartnerships())
			{
				pdfFiles.Add(new PdfCommercialPartnerships());
			}

			if (GcdElementsRepository.Instance.HasIncomeUse())
			{
				pdfFiles.Add(new PdfIncomeUse());
			}

			if (GcdElementsRepository.Instance.HasSubmitProofOfAccounts())
			{
				pdfFiles.Add(new PdfProofOfAccounts(true));
			}
						
			// For the statement of changes, HGB reference accounts use the short gross layout and
			// tax accounts the full gross layout. Tax accounting alone adds one report, commercial
			// plus tax accounting adds a trade report and a tax report, and any other accounting
			// type adds none.
			if (GcdElementsRepository.Instance.GetStatementOfChangesType() == EBalanceData.Model.Enums.StatementOfChangesType.StatementOfHGBReferenceAccounts)
			{				
				if (GcdElementsRepository.Instance.GetAccountingType() == EBalanceData.Model.Enums.AccountingType.TaxAccounting)
				{
					pdfFiles.Add(new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGross, EBalanceData.Model.Enums.AccountingType.TaxAccounting));
				}
				else if (GcdElementsRepository.Instance.GetAccountingType() == EBalanceData.Model.Enums.AccountingType.CommercialAndTaxAccounting)
				{
					pdfFiles.Add(new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGrossTrade, EBalanceData.Model.Enums.AccountingType.CommercialAndTaxAccounting));
					pdfFiles.Add(new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGrossTax, EBalanceData.Model.Enums.AccountingType.TaxAccounting));
				}
			}

			if (GcdElementsRepository.Instance.GetStatementOfChangesType() == EBalanceData.Model.Enums.StatementOfChangesType.StatementOfTaxAccounts)
			{
				if (GcdElementsRepository.Instance.GetAccountingType() == EBalanceData.Model.Enums.AccountingType.TaxAccounting)
				{
					pdfFiles.Add(new PdfGross(PrintDialogReportType.PdfStatementOfChangesGross));
				}
				else if (GcdElementsRepository.Instance.GetAccountingType() == EBalanceData.Model.Enums.AccountingType.CommercialAndTaxAccounting)
				{
					pdfFiles.Add(new PdfGross(PrintDialogReportType.PdfStatementOfChangesGrossTrade));
					pdfFiles.Add(new PdfGross(PrintDialogReportType.PdfStatementOfChangesGrossTax));
				}
			}
						
			if (GcdElementsRepository.Instance.HasTransitionProfitsLosses())
			{
				pdfFiles.Add(new PdfTransitionProfitsLosses());
			}

			return pdfFiles;
		}
	}
}
