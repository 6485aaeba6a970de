namespace EBalanceWriter.ReportDialog
{
	#region Enum

	/// <summary>
	/// Der Typ der Sektion die im Drucken-Dialog angezeigt wird.
	/// <para>
	/// Die Sektionen sind:
	///     
	/// - Alle Berichten
	/// 
	/// STAMMDATEN ERGAENZEN::
	/// - Stammdaten
	/// 
	/// E-BILANZ ERSTELLEN::
	/// - Steuerliche Modifikation
	/// - Steuerliche Gewinnermittlung
	/// - Ergebnisverwendung
	/// - Anlagespiegel (kurz)
	/// 
	/// E-BILANZ VERSENDEN
	/// - E-Bilanz
	/// - ELSTER Sendeprotokoll
	/// 
	/// </para>
	/// </summary>
	public enum PrintDialogSectionType
	{
		/// <summary>
		/// Unlike the other sections, this description is the English member name, not a German
		/// caption.
		/// </summary>
		[System.ComponentModel.Description("AllReports")]
		AllReports,

		/// <summary>
		/// The descriptions are the captions shown for the sections in the print dialog.
		/// </summary>
		[System.ComponentModel.Description("Stammdaten ergänzen")]
		GcdData,

		[System.ComponentModel.Description("E-Bilanz versenden")]
		SendEBalance,

		[System.ComponentModel.Description("Konten zuordnen")]
		Mapping,

		[System.ComponentModel.Description("E-Bilanz erstellen - Korrekturen")]
		Corrections,

		[System.ComponentModel.Description("E-Bilanz erstellen - Steuerliche Modifikation")]
		Reconciliation,

		[System.ComponentModel.Description("E-Bilanz erstellen - Steuerliche Gewinnermittlung")]
		TaxableProfitLoss,

		[System.ComponentModel.Description("E-Bilanz erstellen - Ergebnisverwendung")]
		IncomeUse,

		[System.ComponentModel.Description("E-Bilanz erstellen - Anlagespiegel")]
		StatementOfChanges
	}

	#endregion
}
