namespace EBalanceControl
{
    /// <summary>
    /// Stellt Methoden für die Kommunikation mit dem JavaScript zur Verfügung.
    /// </summary>
    internal interface IScriptManager
    {
        /// <summary>
        /// Schließt die Ansicht.
        /// </summary>
        void Close();

        /// <summary>
        /// Stammdaten für JavaScript zur verfügung stellen.
        /// </summary>
        /// <returns>
        /// Ein Json-Objekt als <see cref="string" />-Wert
        /// </returns>
        string GetBasicData();

        /// <summary>
        /// GCD-Daten
        /// </summary>
        /// <returns>
        /// GCD-Daten im Json-Format
        /// </returns>
        string GetGcdData();

        /// <summary>
        /// Überprüft die Pflichtfelder auf vollständige Einträge. Fehlermeldungen werden direkt an das JavaScript vergeben. Die Meldungen
        /// werden im JavaScript in einem entsprechenden Bereich ("errmsg") angezeigt.
        /// </summary>
        /// <returns>
        /// Ein ein Json-Objekt als <see cref="string" />-Wert, das Aussage zur Validierung trifft.
        /// </returns>
        string ValidateMustFields();

        /// <summary>
        /// Master-data members follow the same pattern as the GCD members: data goes out as JSON
        /// strings, and validation returns a JSON result string rather than a bool.
        /// </summary>
        string GetStammdatenDaten();
        string GetStammdatenSubtitles();
        string ValidateStammdatenDaten();

        /// <summary>
        /// Veränderungen aus Tabelle im JavaScript (ComGcd.js) speichern.
        /// </summary>
        /// <param name="jsonGcdElement">
        /// Ein Json-Objekt als <see cref="string" />-Wert.
        /// </param>
        string SaveGcdData(string jsonGcdElement);

        /// <summary>
        /// Rückgabe des mit den übergebenen Key bestimmten Werten aus den GCD-Daten
        /// </summary>
        /// <param name="key">
        /// Key des GCD-Elementes
        /// </param>
        /// <returns>
        /// Die Werte des GCD-Elementes im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetGcdElement(int key);

        /// <summary>
        /// Rückgabe eines klinken des mit dem key übergebenen Elementes
        /// </summary>
        /// <param name="key">
        /// Key des zu klonenden Elementes
        /// </param>
        /// <returns>
        /// Den geklonten GCD-Wert im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetCloneOf(int key);

        /// <summary>
        /// Löscht das GCD-Element.
        /// </summary>
        /// <param name="key">
        /// Key des zu löschenden GCD-Elements
        /// </param>
        void DeleteGcdElement(int key);

        /// <summary>
        /// Liest die GCD-Elemente, welche mehrfach vorkommen
        /// </summary>
        /// <returns>
        /// Die Checkboxelemente im Json-Format als <see cref="string" />-Wert.        
        /// </returns>
        string GetGcdElementsWithMoreOccurrence();

        /// <summary>
        /// Überprüft die mögliche Änderung am GCD-Wert.
        /// </summary>
        /// <param name="jsonGcdElement">
        /// <see cref="string" />-Wert des <see cref="GcdElement" /> im Json-Format 
        /// </param>
        /// <returns>
        /// Seiteninterne Informationen als Json-Objekt als <see cref="string" />-Wert. 
        /// </returns>
        string ValidateGcdValueChanging(string jsonGcdElement);

        /// <summary>
        /// Reportstruktur der BilMoG Taxonomie für JavaScript zur Verfügung stellen.
        /// </summary>
        /// <param name="taxonomyFilter">
        /// Filter nach Taxonomie
        /// </param>
        /// <returns>
        /// Die Report im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetGaapData(int taxonomyFilter);

        /// <summary>
        /// GAAP elements are addressed by string ids, while GCD, statement-of-changes and
        /// fixed-asset entries use int keys. The two kinds of key cannot be swapped.
        /// </summary>
        string GetGaapElementById(string id);

        /// <summary>
        /// The reconciliation type is a bare int, so the page and the host must use the same
        /// numbering for it.
        /// </summary>
        string GetGaapReconciliationAgainstPosition(string id, int reconciliationType);

        /// <summary>
        /// Mit der Methode <see cref="GetReconciliationData" /> wird die Datenreihe für die Erstellung des Abstimmungsberichts eingelesen.
        /// </summary>
        /// <param name="taxonomyFilter">
        /// Filter nach Taxonomie
        /// </param>
        /// <returns>
        /// Die Report im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetReconciliationData(int taxonomyFilter);

        /// <summary>
        /// Lade Veränderungsrechnung
        /// </summary>
        /// <param name="taxonomyFilter">
        /// Filter nach Taxonomie
        /// </param>
        /// <param name="statementOfChanges">
        /// Typ der Veränderungsrechnung
        /// </param>
        /// <returns>
        /// Abgerufene Daten im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetStatementOfChangesData(int taxonomyFilter, int statementOfChanges);

        /// <summary>
        /// Liefert die Anlagenspiegeldaten zurück
        /// </summary>
        /// <param name="statementOfChangesKey">
        /// Key des zu Veränderungsrechungselementes
        /// </param>
        /// <returns>
        /// Seiteninterner Bericht im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetChangesFixedAssets(int statementOfChangesKey);

        /// <summary>
        /// These data getters take the same int taxonomy filter as GetGaapData and
        /// GetReconciliationData. One filter value should select the same taxonomy across all of
        /// them.
        /// </summary>
        string GetTaxableProfitLossData(int taxonomyFilter);
        string GetIncomeUseData(int taxonomyFilter);
        /// <summary>
        /// The transition and partnership data take no filter, unlike the other data getters.
        /// </summary>
        string GetTransitionProfitsLossesData();
        string GetCommercialPartnershipsData();
        /// <summary>
        /// Equity accounts are addressed by the shareholder's JSON rather than by a key. Save and
        /// delete receive both objects, so the account must be identified from their content.
        /// </summary>
        string GetEquityAccounts(string shareholderJson);
        void SaveEquityAccount(string shareholderJson, string equityAccountJson);
        void DeleteEquityAccount(string shareholderJson, string equityAccountJson);
        /// <summary>
        /// The total is nullable, so "no total" is a separate result from zero. The balance below
        /// always returns a value.
        /// </summary>
        decimal? GetTotalEquity();
        decimal GetEquityBalance();
        string GetEquityAccountHint(string equityAccountJson);
        /// <summary>
        /// The supplement balance goes out as one JSON string and comes back as one element at a
        /// time.
        /// </summary>
        string GetSupplementBalance();
        void SaveSupplementBalance(string supplementBalanceElementJson);

        /// <summary>
        /// Druckt die Fußnote im Ergänzungsbericht
        /// </summary>

        void PrintSupplementBalanceFootnote();

        /// <summary>
        /// Zeigt die Vorschau Fußnote im Ergänzungsbericht
        /// </summary>
        void PrintPreviewSupplementBalanceFootnote();

        /// <summary>
        /// These presence checks return plain bools that the page can use without parsing JSON.
        /// </summary>
        bool HasTaxableProfitLoss();
        bool HasTaxableProfitLossPartnership();
        bool HasIncomeUse();
        bool HasReconciliation();
        bool HasSubmitProofOfAccounts();
        bool HasSupplementBalance();
        bool HasTransitionProfitsLosses();
        bool HasCommercialPartnerships();
        /// <summary>
        /// The default mapping and the previous mapping are checked separately. The previous-year
        /// folder name belongs to the previous-mapping case.
        /// </summary>
        bool HasDefaultMapping();
        bool HasPreviousMapping();
        string GetPreviousYearFolderName();
        /// <summary>
        /// Check for available mapping sections before reading them. Loading takes the selection
        /// back as JSON and reports no result.
        /// </summary>
        bool HasAvailableMappingSections();
        string GetAvailableMappingSections();
        void LoadMappingSections(string jsonMappingSection);
        /// <summary>
        /// Legal form, statement type, accounting type and statement-of-changes type are returned
        /// as strings, not as the int codes used by the filters.
        /// </summary>
        string GetLegalForm();
        string GetStatementType();
        string GetAccountingType();
        string GetStatementOfChangesType();
        /// <summary>
        /// Takes the dialog's sections as JSON and returns JSON. PrintDialogExecute then receives
        /// the chosen reports as a separate call.
        /// </summary>
        string PrintDialogGetSections(string jsonPrintDialogSections);
        void PrintDialogExecute(string jsonReports);

        /// <summary>
        /// Filter für die Mapping Daten abhängig ob gebucht oder gemappt.
        /// </summary>
        /// <param name="booked">
        /// Entscheidet ob gebuchter Account oder nicht.
        /// </param>
        /// <param name="mapped">
        /// Entscheidet ob gemappter Account oder nicht.
        /// </param>
        /// <returns>
        /// Accounts im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string GetAccountsData(bool? booked, bool? mapped);
        /// <summary>
        /// These two lookups are inverses of each other: accounts for a GAAP element, and GAAP
        /// elements for an account. Both take the element as JSON.
        /// </summary>
        string GetAccountsMappedToGaapElement(string jsonGaapElement);
        string GetGaapElementsHasAccountMapped(string jsonAccount);

        /// <summary>
        /// Mapt der Accounts mit Gaap mit der Methode <see cref="MappingAccounts" />.
        /// </summary>
        /// <param name="jsonMappingElementsList">
        /// <see cref="MappingElement" /> im Json-Format
        /// </param>
        /// <returns>
        /// Die Accounts im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string MappingAccounts(string jsonMappingElementsList);
        /// <summary>
        /// Bulk mapping changes return a JSON string, like MappingAccounts, so the page can refresh
        /// from the result.
        /// </summary>
        string DeleteAllMappings();
        string ResetToStandardMapping();

        /// <summary>
        /// Überprüfung des Mappings
        /// </summary>
        /// <param name="jsonMappingElementsList">
        /// <see cref="MappingElement" /> im Json-Format
        /// </param>
        /// <returns>
        /// Eine Json-Objekt als <see cref="string" />-Wert.
        /// </returns>
        string ValidateMapping(string jsonMappingElementsList);
        /// <summary>
        /// Each check returns only a bool. The matching CreateReportWith* call produces the report
        /// as a separate step.
        /// </summary>
        bool ValidateSumFields();
        void CreateReportWithInvalidSumFields();
        bool ValidateBalance();
        void CreateReportWithInvalidBalance();
        bool ValidateReconciliationBalance();
        void CreateReportWithInvalidReconciliationBalance();
        /// <summary>
        /// Takes the same JSON list format as MappingAccounts and ValidateMapping.
        /// </summary>
        string UnmappingAccounts(string jsonMappingElementsList);
        /// <summary>
        /// Corrections are saved as JSON but deleted and queried by a string id. Each call returns
        /// a JSON string.
        /// </summary>
        string SaveCorrection(string correctionElementJson);
        string DeleteCorrection(string id);
        string GetCorrectionHint(string id);
        /// <summary>
        /// These section checks return bools without producing a report.
        /// </summary>
        bool ValidateSubmitProofOfAccounts();
        bool ValidateReconciliations();
        bool ValidateTransitionProfitsLosses();
        bool ValidateIncomeUse();
        /// <summary>
        /// This returns a JSON string with details. CheckStatementOfChanges gives only a bool.
        /// </summary>
        string ValidateStatementOfChanges();
        bool CheckStatementOfChanges();
        /// <summary>
        /// Import runs as a sequence over the same file name: select (returns the name), validate,
        /// read info, then import. Import reports success as a bool.
        /// </summary>
        string SelectStatementOfChangesFileToImport();
        string ValidateStatementOfChangesFileToImport(string fileName);
        string GetInfoOfStatementOfChangesFileToImport(string fileName);
        bool ImportStatementOfChanges(string fileName);

        /// <summary>
        /// Erstellt einen Bericht für fehlerhafte Veränderungsrechnung.
        /// </summary>
        void CreateReportWithInvalidStatementOfChanges();

        /// <summary>
        /// Abstimmung Pflichtfelder im Abstimmungsbericht
        /// </summary>
        /// <param name="reconciliationElementJson">
        /// <see cref="ReconciliationElement" /> im Json-Format
        /// </param>
        /// <returns>
        /// Hints im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string ValidateReconciliationElement(string reconciliationElementJson);
        /// <summary>
        /// Checks a single reconciliation value against its GAAP element. Both are passed as JSON.
        /// </summary>
        string ValidateReconciliationValue(string gaapElementJson, string reconciliationValueJson);
        /// <summary>
        /// Reconciliations mirror corrections: save as JSON, then delete and query hints by string
        /// id.
        /// </summary>
        string SaveReconciliation(string reconciliationElementJson);
        string DeleteReconciliation(string id);
        string GetReconciliationHint(string id);

        /// <summary>
        /// Speichert ein Veränderungsrechnungs-Element
        /// </summary>
        /// <param name="key">
        /// Schlüssel des zu speichernden Veränderungsrechnungs-Element
        /// </param>
        /// <param name="statementOfChangesValuesJson">
        /// Als Json-Kodiertes Array der Anpassungswerte des zu speichernden Veränderungsrechnungs-Elements
        /// </param>
        /// <param name="statementOfChangesCommentsJson">
        /// Als Json-Kodiertes Array der Erläuterungen  des zu speichernden Veränderungsrechnungs-Elements
        /// </param>
        /// <param name="comment">
        /// Überschrift des zu speichernden Veränderungsrechnungs-Elements
        /// </param>
        /// <returns>
        /// Seiteninterne Hinweise als Json-Objekt als <see cref="string" />-Wert.
        /// </returns>
        string SaveStatementOfChanges(int key, string statementOfChangesValuesJson, string statementOfChangesCommentsJson, string comment);

        /// <summary>
        /// Ein Veränderungsrechnungselement löschen
        /// </summary>
        /// <param name="key">
        /// Schlüssel des zu löschenden Veränderungsrechnungs-Element
        /// </param>
        /// <returns>
        /// Seiteninterne Hinweise im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string DeleteStatementOfChanges(int key);

        /// <summary>
        /// Überprüft ob der Wert im Anlagenspiegel geändert wird.
        /// </summary>
        /// <param name="changesFixedAssetsJson">
        /// Anlagenspiegel im Json-Format
        /// </param>
        /// <returns>
        /// Seiteninterne Informationen im Json-Format als <see cref="string" />-Wert.
        /// </returns>
        string ChangesFixedAssetsChanged(string changesFixedAssetsJson);

        /// <summary>
        /// Eine Information über den Eintrag im Anlagenspiegel als Json-Objekt zurückliefern.
        /// </summary>
        /// <param name="key">
        /// Schlüssel des Anlagenspiegel
        /// </param>
        /// <returns>
        /// Seiteninterner Bericht als Json-Objekt als <see cref="string" />-Wert.
        /// </returns>
        string GetChangesFixedAssetsHint(int key);
        /// <summary>
        /// Tells the page whether the text field for this fixed-asset key may be edited. The
        /// comment saved below goes to the same key.
        /// </summary>
        bool CanEditChangesFixedAssetsTextField(int key);

        /// <summary>
        /// Änderungen speichern im Anlagenspiegel
        /// </summary>
        /// <param name="key">
        /// Schlüssel des Anlagenspiegel
        /// </param>
        /// <param name="comment">
        /// Text des Feldes
        /// </param>
        string SaveChangesFixedAssets(int key, string comment);

        /// <summary>
        /// The value is looked up by key plus a property name given as a string. The name must
        /// match a property on the host side.
        /// </summary>
        string GetStatementOfChangesHint(int key);
        string GetStatementOfChangesValue(int key, string propertyName);
        /// <summary>
        /// The accounting filter is an int and is applied to the statement-of-changes elements.
        /// Nothing is returned.
        /// </summary>
        void SetAccountingFilterToStatementOfChangesElements(int accountingFilter);

        /// <summary>
        /// A single proof-of-accounts entry is toggled by key and a selected flag. The result comes
        /// back as a JSON string.
        /// </summary>
        string SaveSubmitProofOfAccounts(int key, bool selected);
        /// <summary>
        /// Applies constraints across the proof-of-accounts entries, with no result returned to the
        /// page.
        /// </summary>
        void ApplyConstrainOnSubmitProofOfAccounts();
        /// <summary>
        /// Sets the proof-of-accounts type as an int and returns JSON for the page.
        /// </summary>
        string SetSubmitProofOfAccounts(int submitProofOfAccountsType);

        /// <summary>
        /// Die vorher bestimmte Prüfsumme zurückliefern.
        /// </summary>
        /// <returns>
        /// Prüfsumme als <see cref="decimal" />-Wert.
        /// </returns>
        decimal GetCheckSummForEBilanz();

        /// <summary>
        /// Die vorher bestimmte Prüfsumme zurückliefern.
        /// </summary>
        /// <returns>
        /// Prüfsumme als <see cref="decimal" />-Wert.
        /// </returns>
        decimal GetCheckSummForReconciliation();

        /// <summary>
        /// Returns JSON like the other getters and takes no parameters.
        /// </summary>
        string GetExternalLinksData();

        /// <summary>
        /// Validierung des erstellten Berichts
        /// </summary>
        /// <returns>
        /// Seiteninterne Informationen als <see cref="string" />-Wert im Json-Format.
        /// </returns>
        string ValidateReport();

        /// <summary>
        /// Speichert den Validierungsbericht als txt-Datei
        /// </summary>
        void SaveValidationReportResult();

        /// <summary>
        /// Versenden des Berichts an ELSTER
        /// </summary>
        void SendReportToElster();

        /// <summary>
        /// XBRL-Report als <see cref="string" /> im Json-Format.
        /// </summary>
        /// <returns>
        /// XBRL-Report als <see cref="string" /> im Json-Format.
        /// </returns>
        string GetEBalanceXbrlReport();
        /// <summary>
        /// Only the HTML report takes a taxonomy filter. The XBRL report has no parameter.
        /// </summary>
        string GetEBalanceHtmlReport(int taxonomyFilter);

        /// <summary>
        /// The table data arrives as one JSON string. Nothing is returned.
        /// </summary>
        void DownloadTableData(string jsonTableData);

        #region Logging für Javascript

        /// <summary>
        /// Loggt den Start einer JS Methode
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        void LoggingStart(string functionName);

        /// <summary>
        /// Loggt den Stop einer JS Methode
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        void LoggingStop(string functionName);

        /// <summary>
        /// Loggt mit Status Check (grün) eines Vorganges in JS 
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        /// <param name="textAppendix">
        /// Zusatztext
        /// </param>
        void LoggingCheck(string functionName, string textAppendix);

        /// <summary>
        /// Loggt den ein allgemeines Ereignis in JS
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        /// <param name="textAppendix">
        /// Zusatztext
        /// </param>
        void LoggingInfo(string functionName, string textAppendix);

        /// <summary>
        /// Loggt ein Fehler in JS
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        /// <param name="textAppendix">
        /// Zusatztext
        /// </param>
        void LoggingError(string functionName, string textAppendix);

        /// <summary>
        /// Loggt eine Warnung in JS
        /// </summary>
        /// <param name="functionName">
        /// Methode
        /// </param>
        /// <param name="textAppendix">
        /// Zusatztext
        /// </param>
        void LoggingWarning(string functionName, string textAppendix);

        #endregion

        #region Hilfe

        /// <summary>
        /// Prüft ob ein Handbuchhinweiseintrag vorhanden ist
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        /// <returns>
        /// HasHelpNews
        /// </returns>
        bool HasHelpNews(string strIndex);

        /// <summary>
        /// Prüft ob ein Handbuchhinweiseintrag vorhanden und aktive ist
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        /// <returns>
        /// HasHelpNews &amp;&amp; aktive Monitor Hinweis
        /// </returns>
        bool HasHelpNewsActive(string strIndex);

        /// <summary>
        /// Zeigt in der Hilfe einen bestimmten Bereich an.
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        void ShowHelpNews(string strIndex);

        /// <summary>
        /// Zeigt die hochgeladene Hilfedatei an.
        /// </summary>
        /// <param name="strHelpFile">
        /// Dateipfad
        /// </param>
        void ShowHelpFile(string strHelpFile, string strContext);

        /// <summary>
        /// Zeigt das HTML Steuerwissen an.
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        void ShowWissen(string strIndex);

        /// <summary>
        /// Zeigt die HTML Hilfe für FAQs an.
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        void ShowFAQ(string strIndex);

        /// <summary>
        /// Zeigt die HTML Hilfe für Steuerrecht an.
        /// </summary>
        /// <param name="strIndex">
        /// Contextsensitive ID
        /// </param>
        void ShowHelpcode(string strIndex);

        /// <summary>
        /// Spielt das gewählte Video ab.
        /// </summary>
        /// <param name="strUrl">
        /// Url
        /// </param>
        void ShowVideo(string strUrl);

        #endregion

        /// <summary>
        /// Parsed ein Datum und Gibt diese zurück
        /// </summary>
        /// <param name="text">
        /// Datum als Text
        /// </param>
        /// <returns>
        /// Datum
        /// </returns>
        string ParseDate(string text);

        /// <summary>
        /// Backup
        /// </summary>
        void DoBackup();

        /// <summary>
        /// Restore
        /// </summary>
        void DoRestore();
    }
}
