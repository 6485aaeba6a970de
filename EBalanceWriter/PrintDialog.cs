/*
 * Collects the reports the print dialog offers, builds them as PDF files, shows them and then
 * clears old PDFs. GetSections turns the requested section types into sections. It asks the
 * GaapElementsRepository and GcdElementsRepository singletons which data exists or fails
 * validation, and from that decides which reports a section lists and whether the section is kept.
 * CreateReport maps one report type to a concrete PdfBasicReport and lets it write into a new file
 * or into an open PdfHelperDocument. The Execute overloads write the busy file, name the output
 * via GetReportFileName and create the report or a combined document. They then show the file,
 * delete the busy file and call DataSecurity to remove every other PDF in the working folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using EBalanceBusinessLogic;
using EBalanceData;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using EBalanceWriter.ReportDialog;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Diagnostics.Tracking;

namespace EBalanceWriter
{
	/// <summary>
	/// Druck-Dialog mit Liste aller drucksbaren Berichte
	/// </summary>
	public static class PrintDialog
	{
		/// <summary>
		/// Shared by all static members; DeleteFile uses it to record each deletion and each
		/// IOException.
		/// </summary>
		private static readonly Logger _log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// SelectedSections aufgrund des Enums PrintDialogSectionType ermitteln
		/// </summary>
		/// <param name="printDialogSections"></param>
		/// <returns></returns>
		public static IList<PrintDialogSection> GetSections(IEnumerable<PrintDialogSectionType> printDialogSections)
		{
			// Stays empty when the input is null; sections are appended in input order, and a type
			// listed twice yields two separate sections.
			IList<PrintDialogSection> selectedSections = new List<PrintDialogSection>();

			if (printDialogSections != null)
			{
				// Ergebnis mit den übergebenen Sections aufbauen - falls Sections vorhanden sind
				foreach (PrintDialogSectionType printDialogSection in printDialogSections)
				{
					// A fresh section for every entry, named from the enum's description; it only
					// reaches the result in the cases below, so types without a case are dropped.
					PrintDialogSection section = new PrintDialogSection(printDialogSection);

					switch (printDialogSection)
					{
						// Kept unconditionally with a single report.
						case PrintDialogSectionType.GcdData:

							// Bericht für Steuerpflichtigen
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfGCDData));

							selectedSections.Add(section);

							break;



						// Repeats the GCD data report ahead of the two sending-balance reports,
						// which CreateReport maps to PdfSendingBalance(false) and
						// PdfSendingBalance(true).
						case PrintDialogSectionType.SendEBalance:

							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfGCDData));

							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfSendingBalance));

							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfSendingBalanceEntire));

							selectedSections.Add(section);

							break;



						// Six reports are always listed; the section itself is always kept.
						case PrintDialogSectionType.Mapping:

							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingAccount));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingAccountBookedMapped));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingAccountBookedUnmapped));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingAccountUnbookedMapped));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingAccountUnbookedUnmapped));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingTaxonomy));
							// Queried on every GetSections call, so the validation report appears
							// only while ValidateMappings currently returns false.
							if (!GaapElementsRepository.Instance.ValidateMappings())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfMappingValidation));
							}

							selectedSections.Add(section);

							break;



						// Correction and calculation reports are always listed and the section is
						// always kept; the rest depends on repository state.
						case PrintDialogSectionType.Corrections:

							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfCorrectionTaxonomy));
							section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfCalculationTaxonomy));
							if (!GaapElementsRepository.Instance.ValidateBalance())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfBalanceValidation));
							}

							// Both proof-of-accounts variants come as a pair, the booked-only one
							// first.
							if (GcdElementsRepository.Instance.HasSubmitProofOfAccounts())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfProofOfAccountsOnlyBooked));
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfProofOfAccounts));
							}

							selectedSections.Add(section);

							break;



						// May end up with no reports, so keeping it depends on the check below
						// rather than on a fixed rule.
						case PrintDialogSectionType.Reconciliation:

							if (GcdElementsRepository.Instance.HasReconciliation())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfReconciliation));
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfReconciliationList));
								if (!GaapElementsRepository.Instance.ValidateReconciliationsBalance())
								{
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfReconciliationBalanceValidation));
								}
							}
							if (GcdElementsRepository.Instance.HasSupplementBalance())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfSupplementBalance));
							}

							// Repeats the two repository checks from above. Example: no
							// reconciliation but a supplement balance gives a section with just
							// PdfSupplementBalance; neither gives no section.
							if (GcdElementsRepository.Instance.HasReconciliation()
								|| GcdElementsRepository.Instance.HasSupplementBalance())
							{
								selectedSections.Add(section);
							}
							break;



						// Each of the three blocks adds reports independently, so any subset can
						// result.
						case PrintDialogSectionType.TaxableProfitLoss:

							if (GcdElementsRepository.Instance.HasTaxableProfitLoss() 
								|| (GcdElementsRepository.Instance.HasTaxableProfitLossPartnership()))
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfTaxableProfitLoss));
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfTaxableProfitLossWithComment));
							}

							if (GcdElementsRepository.Instance.HasTransitionProfitsLosses())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfTransitionProfitsLosses));
							}

							if (GcdElementsRepository.Instance.HasCommercialPartnerships())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfCommercialPartnerships));
							}

							// Checks the collected count instead of repeating the repository
							// conditions. Example: only commercial partnerships present gives a
							// one-report section; nothing present drops the section.
							if (section.Reports.Count > 0)
							{
								selectedSections.Add(section);
							}
							break;



						case PrintDialogSectionType.IncomeUse:

							// Report and section are added together, so without income use the
							// section is left out.
							if (GcdElementsRepository.Instance.HasIncomeUse())
							{
								section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfIncomeUse));

								selectedSections.Add(section);
							}

							break;


						// Chooses by statement type (Short or Long) and accounting type
						// (BalanceGross or EarningsGross). BalanceGross gives one report,
						// EarningsGross gives three: tax, trade, and their reconciliation. Any
						// other combination adds nothing and leaves the section out. Each getter
						// can be called up to twice per pass.
						case PrintDialogSectionType.StatementOfChanges:
							
							if (GcdElementsRepository.Instance.GetStatementOfChangesType() == StatementOfChangesType.Short)
							{
								if (GcdElementsRepository.Instance.GetAccountingType() == AccountingType.BalanceGross)
								{
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesShortGross));

									selectedSections.Add(section);
								}
								else if (GcdElementsRepository.Instance.GetAccountingType() == AccountingType.EarningsGross)
								{
									// Anlagetabelle Steuerrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesShortGrossTax));

									// Anlagetabelle Handelsrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesShortGrossTrade));

									// Überleitungsrechnung Steuer- vs. Handelsrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesShortGrossReconciliations));

									selectedSections.Add(section);
								}
							}
							else if (GcdElementsRepository.Instance.GetStatementOfChangesType() == StatementOfChangesType.Long)
							{
								if (GcdElementsRepository.Instance.GetAccountingType() == AccountingType.BalanceGross)
								{
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesGross));

									selectedSections.Add(section);
								}
								else if (GcdElementsRepository.Instance.GetAccountingType() == AccountingType.EarningsGross)
								{
									// Anlagetabelle Steuerrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesGrossTax));

									// Anlagetabelle Handelsrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesGrossTrade));

									// Überleitungsrechnung Steuer- vs. Handelsrechnung
									section.Reports.Add(new PrintDialogReport(PrintDialogReportType.PdfStatementOfChangesGrossReconciliations));

									selectedSections.Add(section);
								}
							}

							break;

					}
				}
			}

			// Holds only sections that passed their case's checks, never a null list.
			return selectedSections;
		}



		/// <summary>
		/// Ruft den gewünschten Report auf
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="pdfFile"></param>
		/// <param name="reportType"></param>
		/// <param name="bookmark"></param>
		/// <returns></returns>
		public static PdfHelperDocument CreateReport(string fileName, PdfHelperDocument pdfFile, PrintDialogReportType reportType, string bookmark)
		{
			// Passes null content, which only the PdfValidationReportResult case reads.
			return CreateReport(fileName, pdfFile, reportType, bookmark, null);
		}



		/// <summary>
		/// Ruft den gewünschten Report auf
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="pdfFile"></param>
		/// <param name="reportType"></param>
		/// <param name="bookmark"></param>
		/// <param name="content"></param>
		/// <returns></returns>
		public static PdfHelperDocument CreateReport(string fileName, PdfHelperDocument pdfFile, PrintDialogReportType reportType, string bookmark
			, object content)
		{
			// Stays null for report types without a case below; then nothing is written and the
			// input document is returned as is.
			PdfBasicReport report = null;

			switch (reportType)
			{
				case PrintDialogReportType.PdfGCDData:
					report = new PdfGCDData();
					break;

				case PrintDialogReportType.PdfMappingAccount:
					// The two arguments follow the Booked/Unbooked and Mapped/Unmapped parts of
					// the type name in that order; the plain mapping report passes null for both.
					report = new PdfMappingAccount(null, null);
					break;
				case PrintDialogReportType.PdfMappingAccountBookedMapped:
					report = new PdfMappingAccount(true, true);
					break;
				case PrintDialogReportType.PdfMappingAccountBookedUnmapped:
					report = new PdfMappingAccount(true, false);
					break;
				case PrintDialogReportType.PdfMappingAccountUnbookedMapped:
					report = new PdfMappingAccount(false, true);
					break;
				case PrintDialogReportType.PdfMappingAccountUnbookedUnmapped:
					report = new PdfMappingAccount(false, false);
					break;

				case PrintDialogReportType.PdfMappingTaxonomy:
					report = new PdfMappingTaxonomy();
					break;

				case PrintDialogReportType.PdfMappingValidation:
					report = new PdfMappingValidation();
					break;

				case PrintDialogReportType.PdfBalanceValidation:
					report = new PdfBalanceValidation();
					break;

				case PrintDialogReportType.PdfCorrectionTaxonomy:
					report = new PdfCorrectionTaxonomy();
					break;

				case PrintDialogReportType.PdfCalculationTaxonomy:
					report = new PdfCalculationTaxonomy();
					break;

				case PrintDialogReportType.PdfReconciliationBalanceValidation:
					report = new PdfReconciliationBalanceValidation();
					break;
				case PrintDialogReportType.PdfReconciliation:
					report = new PdfReconciliation();
					break;
				case PrintDialogReportType.PdfReconciliationList:
					report = new PdfReconciliationList();
					break;

				case PrintDialogReportType.PdfTaxableProfitLoss:
					// The flag is true only for the WithComment variant.
					report = new PdfTaxableProfitLoss(false);
					break;
				case PrintDialogReportType.PdfTaxableProfitLossWithComment:
					report = new PdfTaxableProfitLoss(true);
					break;
				case PrintDialogReportType.PdfTransitionProfitsLosses:
					report = new PdfTransitionProfitsLosses();
					break;
				case PrintDialogReportType.PdfCommercialPartnerships:
					report = new PdfCommercialPartnerships();
					break;

				case PrintDialogReportType.PdfIncomeUse:
					report = new PdfIncomeUse();
					break;

				case PrintDialogReportType.PdfSendingBalance:
					// True selects the Entire variant.
					report = new PdfSendingBalance(false);
					break;
				case PrintDialogReportType.PdfSendingBalanceEntire:
					report = new PdfSendingBalance(true);
					break;
				// GetSections never lists this type, nor the statement-of-changes validation or
				// the validation result below; they are reached only through direct CreateReport
				// or Execute calls.
				case PrintDialogReportType.PdfSendingProtocol:
					report = new PdfSendingProtocol();
					break;

				case PrintDialogReportType.PdfProofOfAccounts:
					// True selects the OnlyBooked variant.
					report = new PdfProofOfAccounts(false);
					break;
				case PrintDialogReportType.PdfProofOfAccountsOnlyBooked:
					report = new PdfProofOfAccounts(true);
					break;

				case PrintDialogReportType.PdfStatementOfChangesShortGross:
					// PdfShortGross gets the report type plus an accounting type: BalanceGross for
					// the plain, Tax and Reconciliations types, EarningsGross only for Trade.
					report = new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGross, AccountingType.BalanceGross);
					break;
				case PrintDialogReportType.PdfStatementOfChangesShortGrossTax:
					report = new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGrossTax, AccountingType.BalanceGross);
					break;
				case PrintDialogReportType.PdfStatementOfChangesShortGrossTrade:
					report = new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGrossTrade, AccountingType.EarningsGross);
					break;
				case PrintDialogReportType.PdfStatementOfChangesShortGrossReconciliations:
					report = new PdfShortGross(PrintDialogReportType.PdfStatementOfChangesShortGrossReconciliations, AccountingType.BalanceGross);
					break;

				case PrintDialogReportType.PdfStatementOfChangesGross:
					// The long statement-of-changes reports receive only their report type.
					report = new PdfGross(PrintDialogReportType.PdfStatementOfChangesGross);
					break;
				case PrintDialogReportType.PdfStatementOfChangesGrossTax:
					report = new PdfGross(PrintDialogReportType.PdfStatementOfChangesGrossTax);
					break;
				case PrintDialogReportType.PdfStatementOfChangesGrossTrade:
					report = new PdfGross(PrintDialogReportType.PdfStatementOfChangesGrossTrade);
					break;
				case PrintDialogReportType.PdfStatementOfChangesGrossReconciliations:
					report = new PdfGross(PrintDialogReportType.PdfStatementOfChangesGrossReconciliations);
					break;
				case PrintDialogReportType.PdfStatementOfChangesValidation:
					report = new PdfGrossValidation();
					break;

				case PrintDialogReportType.PdfValidationReportResult:
					// Content goes through an "as" cast, so anything that is not a string reaches
					// the report as null.
					report = new PdfValidationReportResult(content as string);
					break;

				case PrintDialogReportType.PdfSupplementBalance:
					report = new PdfSupplementBalance();
					break;
			}

			if (report != null)
			{
				// Called two ways by Execute: with a file name and null document for a single
				// report, or with null file name and an open document for the combined report. The
				// returned document replaces pdfFile so the caller keeps appending to it.
				pdfFile = report.CreateReport(fileName, pdfFile, bookmark);
			}

			return pdfFile;
		}



		/// <summary>
		/// Generiert einen Dateiname anhand des Reportnamens
		/// </summary>
		/// <param name="reportName"></param>
		/// <returns></returns>
		public static string GetReportFileName(string reportName)
		{
			// Aktuelles Datum und Uhrzeit an den Namen hängen
			var now = string.Format(CultureInfo.CurrentCulture, " {0:yyyyMMdd} {0:HHmmss}", DateTime.Now);
			// Produces "<reportName> yyyyMMdd HHmmss.pdf" in the working folder, e.g.
			// "Sammelbericht" plus date and time. Resolution is one second, so two calls in the
			// same second return the same path.
			return Path.Combine(FilesManager.GetWorkingFolder(), reportName + now + ".pdf");
		}



		/// <summary>
		/// löscht die PDF-Datei
		/// </summary>
		/// <param name="fileName"></param>
		public static void DeleteFile(string fileName)
		{
			// Includes the file name so log lines show which file was affected.
			var methodSource = "PrintDialog::DeleteFile(" + fileName + ")";
			try
			{
				// The existence check keeps missing files from being logged as deleted. Only
				// IOException is caught and logged; other exceptions from File.Delete reach the
				// caller.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
					_log.Info(methodSource + ":Deleted");
				}
			}
			catch (IOException ex)
			{
				_log.Error(methodSource + ":" + ex.Message);
			}
		}


		/// <summary>
		/// Löschen der temporären Dateien, ausgenommen der aktuelle Bericht
		/// </summary>
		/// <param name="fileNameExclude"></param>
		public static void DataSecurity(string fileNameExclude)
		{
			// Tracks the whole cleanup under the writer scope.
			using (Track.Scopes["EBalanceCenter.Writer"].Start("PrintDialog::DataSecurity()"))
			{
				// Matches every .pdf in the working folder, not just files named by
				// GetReportFileName.
				var fileEntries = Directory.GetFiles(FilesManager.GetWorkingFolder(), "*.pdf");
				foreach (var currentFile in fileEntries)
				{
					// Plain string equality, so the exclusion only works when the path matches
					// exactly as Directory.GetFiles returns it. GetReportFileName combines with
					// the same working folder, so its names match; an empty or unknown name
					// deletes every PDF.
					if (currentFile != fileNameExclude)
					{
						DeleteFile(currentFile);
					}
				}
			}
		}



		/// <summary>
		/// Ausführen des Drucks
		/// </summary>
		/// <param name="reportName"></param>
		/// <param name="reportType"></param>
		public static void Execute(string reportName, PrintDialogReportType reportType)
		{
			// Same as the three-argument overload with no content.
			Execute(reportName, reportType, null);
		}



		/// <summary>
		/// Ausführen des Drucks
		/// </summary>
		/// <param name="reportName"></param>
		/// <param name="reportType"></param>
		/// <param name="content"></param>
		public static void Execute(string reportName, PrintDialogReportType reportType, object content)
		{
			// Busy file brackets report creation and display; it is deleted only after Show
			// returns.
			FilesManager.WriteBusyFile();

			var fileName = GetReportFileName(reportName);

			// No document is passed in, so the report writes its own file; the bookmark is empty
			// because no table of contents exists.
			CreateReport(fileName, null, reportType, "", content);

			// A report type without a case in CreateReport writes nothing, so nothing is shown.
			if (File.Exists(fileName))
			{
				PdfHelperDocument.Show(fileName);
			}

			FilesManager.DeleteBusyFile();

			// Runs after showing, keeping the current file and removing older PDFs.
			DataSecurity(fileName);
		}



		/// <summary>
		/// Drucken für die ausgewählten Bereiche
		/// </summary>
		public static void Execute(PrintDialogReport[] reports)
		{
			// Null or empty input returns before the busy file is written, so nothing needs
			// cleanup.
			if (reports == null || reports.Length < 1)
			{
				return;
			}

			FilesManager.WriteBusyFile();

			var fileName = "";

			using (Track.Scopes["EBalanceCenter.Writer"].Start("PrintDialog::Execute()"))
			{
				// Several reports go into one combined document with a table of contents; a single
				// report gets its own file.
				if (reports.Length > 1)
				{
					fileName = GetReportFileName("Sammelbericht");
					var pdfFile = new PdfHelperDocument();

					var title = "Sammelbericht";
					pdfFile.OpenDocument(title, PdfBasicReport.GetAuthor(), true);

					pdfFile.AddSeparator();
					pdfFile.AddTitle("Inhaltsverzeichnis:", "");
					pdfFile.AddDivider();
					pdfFile.AddSeparator();

					// One hyperlink per report, targeting the report name, which is then passed as
					// the bookmark to CreateReport below, so each entry jumps to its report.
					foreach (var report in reports)
					{
						pdfFile.AddHyperlink(report.Name, "Bericht: " + report.Name);
					}

					pdfFile.AddSeparator();
					pdfFile.AddSeparator();
					pdfFile.AddDivider();

					foreach (var report in reports)
					{
						// File name is null because the combined document is saved once after
						// every report is appended.
						pdfFile = CreateReport(null, pdfFile, report.ReportType, report.Name);
					}

					// Closed before saving, so the file on disk has the finished document.
					pdfFile.CloseDocument();
					pdfFile.Save(fileName);
				}
				else
				{
					// The file is named after the single report, which writes it directly with no
					// table of contents.
					fileName = GetReportFileName(reports[0].Name);

					CreateReport(fileName, null, reports[0].ReportType, "");
				}
			}

			// Shown only when the file was actually written.
			if (File.Exists(fileName))
			{
				PdfHelperDocument.Show(fileName);
			}

			FilesManager.DeleteBusyFile();

			// Keeps the report just shown and removes all other PDFs from the working folder.
			DataSecurity(fileName);
		}
	}
}
