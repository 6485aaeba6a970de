/*
 * Lists the PDF reports a print dialog can offer, each tagged with a
 * System.ComponentModel.Description caption, mostly German, that gives the name shown for it.
 * Members are numbered implicitly in declaration order, and five trailing aliases reuse the values
 * of five of the validation reports under other names, so there are fewer distinct values than
 * names.
 */
namespace EBalanceWriter
{
	using EBalanceData;
	using EBalanceData.Model.Validations;

	#region Enum

	/// <summary>
	/// The Description text is the name shown for each report.
	/// </summary>
	public enum PrintDialogReportType
	{
		/// <summary>
		/// Unlike the others, this description is an English key, not a German caption.
		/// </summary>
		[System.ComponentModel.Description("Accumulative")]
		PdfAccumulativeReport,

		/// <summary>
		/// Values count up from 0 in declaration order, so PdfAccumulativeReport is 0 and this
		/// member is 1; inserting a member anywhere but after PdfStatementOfChangesValidation
		/// changes the integer of every member after it.
		/// </summary>
		[System.ComponentModel.Description("Stammdaten")]
		PdfGCDData,
		
		[System.ComponentModel.Description("Kontenplan mit Zuordnungen")]
		PdfMappingAccount,

		/// <summary>
		/// These four members split the account plan of the entry above into booked or unbooked
		/// accounts, each either mapped or unmapped to taxonomy positions.
		/// </summary>
		[System.ComponentModel.Description("Bebuchte Konten - zugeordnet")]
		PdfMappingAccountBookedMapped,

		[System.ComponentModel.Description("Bebuchte Konten - nicht zugeordnet")]
		PdfMappingAccountBookedUnmapped,

		[System.ComponentModel.Description("Unbebuchte Konten - zugeordnet")]
		PdfMappingAccountUnbookedMapped,

		[System.ComponentModel.Description("Unbebuchte Konten - nicht zugeordnet")]
		PdfMappingAccountUnbookedUnmapped,

		[System.ComponentModel.Description("Taxonomiepositionen mit zugeordneten Konten")]
		PdfMappingTaxonomy,
		
		[System.ComponentModel.Description("Fehlerhafte Zuordnungen")]
		PdfMappingValidation,

		[System.ComponentModel.Description("Übersicht der Korrekturen")]
		PdfCorrectionTaxonomy,

		[System.ComponentModel.Description("E-Bilanz mit Korrekturen")]
		PdfCalculationTaxonomy,

		[System.ComponentModel.Description("Überleitungsrechnung")]
		PdfReconciliation,

		[System.ComponentModel.Description("Erfassungsliste")]
		PdfReconciliationList,

		[System.ComponentModel.Description("Steuerliche Gewinnermittlung")]
		PdfTaxableProfitLoss,

		/// <summary>
		/// Same report as the entry above, with comments included.
		/// </summary>
		[System.ComponentModel.Description("Steuerliche Gewinnermittlung (mit Kommentaren)")]
		PdfTaxableProfitLossWithComment,

		/// <summary>
		/// This entry and the next differ only in whether empty positions are left out or printed.
		/// </summary>
		[System.ComponentModel.Description("E-Bilanz ohne Leerpositionen")]
		PdfSendingBalance,
		
		[System.ComponentModel.Description("E-Bilanz mit Leerpositionen")]
		PdfSendingBalanceEntire,
		
		[System.ComponentModel.Description("ELSTER Sendeprotokoll")]
		PdfSendingProtocol,
		
		[System.ComponentModel.Description("Ergebnisverwendung")]
		PdfIncomeUse,

		[System.ComponentModel.Description("Übersicht zum Kontennachweis")]
		PdfProofOfAccounts,

		[System.ComponentModel.Description("Übersicht zum Kontennachweis - bebuchte Konten")]
		PdfProofOfAccountsOnlyBooked,
		
		/// <summary>
		/// The short gross variants here and the full gross variants further down each come in a
		/// plain, tax-law, trade-law and reconciliation form.
		/// </summary>
		[System.ComponentModel.Description("Anlagespiegel brutto, kurz")]
		PdfStatementOfChangesShortGross,

		[System.ComponentModel.Description("Anlagespiegel brutto, kurz (Steuerrecht)")]
		PdfStatementOfChangesShortGrossTax,

		[System.ComponentModel.Description("Anlagespiegel brutto, kurz (Handelsrecht)")]
		PdfStatementOfChangesShortGrossTrade,

		[System.ComponentModel.Description("Anlagespiegel brutto, kurz (Überleitungen)")]
		PdfStatementOfChangesShortGrossReconciliations,
		
		[System.ComponentModel.Description("Ergebnis der Prüfung")]
		PdfValidationReportResult,

		/// <summary>
		/// This description is identical to the next one, so the two reports cannot be told apart
		/// by description alone.
		/// </summary>
		[System.ComponentModel.Description("Fehlerhafte Kontenzuordnungen")]
		PdfBalanceValidation,

		/// <summary>
		/// With a caption identical to PdfBalanceValidation's, only the member name or value tells
		/// the two reports apart.
		/// </summary>
		[System.ComponentModel.Description("Fehlerhafte Kontenzuordnungen")]
		PdfReconciliationBalanceValidation,

		/// <summary>
		/// The caption here differs from the title printed on the footnote itself,
		/// "Sonder-/Ergänzungsbilanz".
		/// </summary>
		[System.ComponentModel.Description("Sonder-Ergänzungsbilanz")]
		PdfSupplementBalance,

		[System.ComponentModel.Description("Berichtigung des Gewinns bei Wechsel der Gewinnermittlungsart")]
		PdfTransitionProfitsLosses,

		[System.ComponentModel.Description("Kapitalkontenentwicklung für Personengesellschaften")]
		PdfCommercialPartnerships,

		[System.ComponentModel.Description("Anlagespiegel brutto")]
		PdfStatementOfChangesGross,

		[System.ComponentModel.Description("Anlagespiegel brutto (Steuerrecht)")]
		PdfStatementOfChangesGrossTax,

		[System.ComponentModel.Description("Anlagespiegel brutto (Handelsrecht)")]
		PdfStatementOfChangesGrossTrade,

		[System.ComponentModel.Description("Anlagespiegel brutto (Überleitungen)")]
		PdfStatementOfChangesGrossReconciliations,
		
		/// <summary>
		/// This description is partly English.
		/// </summary>
		[System.ComponentModel.Description("Anlagespiegel validation")]
		PdfStatementOfChangesValidation,

		// Names the page's calls use for the same reports.
		[System.ComponentModel.Description("Fehlerhafte Zuordnungen")]
		WrongSummValues = PdfMappingValidation,

		/// <summary>
		/// An alias takes the value of the member it names, not the next number in sequence, so
		/// WrongBalanceValues is 26, the same as PdfBalanceValidation; Enum.GetValues then yields
		/// 26 twice and ToString on it may return either name.
		/// </summary>
		[System.ComponentModel.Description("Fehlerhafte Kontenzuordnungen")]
		WrongBalanceValues = PdfBalanceValidation,

		[System.ComponentModel.Description("Fehlerhafte Kontenzuordnungen")]
		WrongReconciliationBalanceValues = PdfReconciliationBalanceValidation,

		/// <summary>
		/// Each alias repeats its target's caption, so whichever of the two names a value resolves
		/// to, it shows the same text; a changed caption must be changed on both.
		/// </summary>
		[System.ComponentModel.Description("Anlagespiegel validation")]
		InvalideStatementOfChanges = PdfStatementOfChangesValidation,

		/// <summary>
		/// ValidationResult equals PdfValidationReportResult, 25, so the largest value in the enum
		/// stays PdfStatementOfChangesValidation at 35.
		/// </summary>
		[System.ComponentModel.Description("Ergebnis der Prüfung")]
		ValidationResult = PdfValidationReportResult
	}

	#endregion
}
