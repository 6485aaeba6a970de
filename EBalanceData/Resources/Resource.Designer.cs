namespace EBalanceData.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EBalanceData.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Amounts_Check {
            get {
                return ResourceManager.GetString("Amounts_Check", resourceCulture);
            }
        }
        
        public static string Close_App_Message {
            get {
                return ResourceManager.GetString("Close_App_Message", resourceCulture);
            }
        }
        
        public static string Correction_hint_calculated_field {
            get {
                return ResourceManager.GetString("Correction_hint_calculated_field", resourceCulture);
            }
        }
        
        public static string Correction_hint_no_calculation {
            get {
                return ResourceManager.GetString("Correction_hint_no_calculation", resourceCulture);
            }
        }
        
        public static string File_Not_Found {
            get {
                return ResourceManager.GetString("File_Not_Found", resourceCulture);
            }
        }
        
        public static string Folder_Not_Found {
            get {
                return ResourceManager.GetString("Folder_Not_Found", resourceCulture);
            }
        }
        
        public static string Hint_ChangesFixedAssetsTextField {
            get {
                return ResourceManager.GetString("Hint_ChangesFixedAssetsTextField", resourceCulture);
            }
        }
        
        public static string Hint_EquityAccount {
            get {
                return ResourceManager.GetString("Hint_EquityAccount", resourceCulture);
            }
        }
        
        public static string Hint_mapping_no_calculated_position {
            get {
                return ResourceManager.GetString("Hint_mapping_no_calculated_position", resourceCulture);
            }
        }
        
        public static string Hint_mapping_no_calculated_position_more_accounts {
            get {
                return ResourceManager.GetString("Hint_mapping_no_calculated_position_more_accounts", resourceCulture);
            }
        }
        
        public static string Hint_mapping_summenmussfeld {
            get {
                return ResourceManager.GetString("Hint_mapping_summenmussfeld", resourceCulture);
            }
        }
        
        public static string Hint_mapping_takeover_closing_balance {
            get {
                return ResourceManager.GetString("Hint_mapping_takeover_closing_balance", resourceCulture);
            }
        }
        
        public static string Hint_mapping_takeover_opening_balance {
            get {
                return ResourceManager.GetString("Hint_mapping_takeover_opening_balance", resourceCulture);
            }
        }
        
        public static string Hint_more_corespondings {
            get {
                return ResourceManager.GetString("Hint_more_corespondings", resourceCulture);
            }
        }
        
        public static string Hint_one_coresponding {
            get {
                return ResourceManager.GetString("Hint_one_coresponding", resourceCulture);
            }
        }
        
        public static string Hint_reconciliation_calculated_field {
            get {
                return ResourceManager.GetString("Hint_reconciliation_calculated_field", resourceCulture);
            }
        }
        
        public static string Hint_reconciliation_no_calculation_field {
            get {
                return ResourceManager.GetString("Hint_reconciliation_no_calculation_field", resourceCulture);
            }
        }
        
        public static string Hint_StatementOfChanges {
            get {
                return ResourceManager.GetString("Hint_StatementOfChanges", resourceCulture);
            }
        }
        
        public static string Hint_takeover_closing_balance {
            get {
                return ResourceManager.GetString("Hint_takeover_closing_balance", resourceCulture);
            }
        }
        
        public static string Hint_takeover_opening_balance {
            get {
                return ResourceManager.GetString("Hint_takeover_opening_balance", resourceCulture);
            }
        }
        
        public static string Hint_unmapping_from_no_calculated_position {
            get {
                return ResourceManager.GetString("Hint_unmapping_from_no_calculated_position", resourceCulture);
            }
        }
        
        public static string Hint_unmapping_from_position_with_no_calculated_position {
            get {
                return ResourceManager.GetString("Hint_unmapping_from_position_with_no_calculated_position", resourceCulture);
            }
        }
        
        public static string Hint_UnsupportedAccountChart {
            get {
                return ResourceManager.GetString("Hint_UnsupportedAccountChart", resourceCulture);
            }
        }
        
        public static string Hint_UserdefinedAccountChart {
            get {
                return ResourceManager.GetString("Hint_UserdefinedAccountChart", resourceCulture);
            }
        }
        
        public static string Invalid_integer_format {
            get {
                return ResourceManager.GetString("Invalid_integer_format", resourceCulture);
            }
        }
        
        public static string Invalid_non_negative_integer_value {
            get {
                return ResourceManager.GetString("Invalid_non_negative_integer_value", resourceCulture);
            }
        }
        
        public static string Invalid_positiv_integer_value {
            get {
                return ResourceManager.GetString("Invalid_positiv_integer_value", resourceCulture);
            }
        }
        
        public static string RegEx_not_match {
            get {
                return ResourceManager.GetString("RegEx_not_match", resourceCulture);
            }
        }
        
        public static string Summe_eigenkapitalkonten {
            get {
                return ResourceManager.GetString("Summe_eigenkapitalkonten", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string Validate_accounting {
            get {
                return ResourceManager.GetString("Validate_accounting", resourceCulture);
            }
        }
        
        public static string Validate_accounting_switch_tax_to_trade {
            get {
                return ResourceManager.GetString("Validate_accounting_switch_tax_to_trade", resourceCulture);
            }
        }
        
        public static string Validate_accounting_switch_trade_to_tax {
            get {
                return ResourceManager.GetString("Validate_accounting_switch_trade_to_tax", resourceCulture);
            }
        }
        
        public static string Validate_accounting_version {
            get {
                return ResourceManager.GetString("Validate_accounting_version", resourceCulture);
            }
        }
        
        public static string Validate_Checkbox_Message {
            get {
                return ResourceManager.GetString("Validate_Checkbox_Message", resourceCulture);
            }
        }
        
        public static string Validate_Date_Message {
            get {
                return ResourceManager.GetString("Validate_Date_Message", resourceCulture);
            }
        }
        
        public static string Validate_Dropdown_Message {
            get {
                return ResourceManager.GetString("Validate_Dropdown_Message", resourceCulture);
            }
        }
        
        public static string Validate_fiscal_year_closing {
            get {
                return ResourceManager.GetString("Validate_fiscal_year_closing", resourceCulture);
            }
        }
        
        public static string Validate_fiscal_year_end {
            get {
                return ResourceManager.GetString("Validate_fiscal_year_end", resourceCulture);
            }
        }
        
        public static string Validate_fiscal_year_greater {
            get {
                return ResourceManager.GetString("Validate_fiscal_year_greater", resourceCulture);
            }
        }
        
        public static string Validate_fiscal_year_interval {
            get {
                return ResourceManager.GetString("Validate_fiscal_year_interval", resourceCulture);
            }
        }
        
        public static string Validate_fiscal_year_lower {
            get {
                return ResourceManager.GetString("Validate_fiscal_year_lower", resourceCulture);
            }
        }
        
        public static string Validate_Legal_Form_Changing {
            get {
                return ResourceManager.GetString("Validate_Legal_Form_Changing", resourceCulture);
            }
        }
        
        public static string Validate_mapping_category {
            get {
                return ResourceManager.GetString("Validate_mapping_category", resourceCulture);
            }
        }
        
        public static string Validate_mapping_mitunternehmen {
            get {
                return ResourceManager.GetString("Validate_mapping_mitunternehmen", resourceCulture);
            }
        }
        
        public static string Validate_mapping_same_category {
            get {
                return ResourceManager.GetString("Validate_mapping_same_category", resourceCulture);
            }
        }
        
        public static string Validate_multiple_mapping {
            get {
                return ResourceManager.GetString("Validate_multiple_mapping", resourceCulture);
            }
        }
        
        public static string Validate_reconciliation_value {
            get {
                return ResourceManager.GetString("Validate_reconciliation_value", resourceCulture);
            }
        }
        
        public static string Validate_reconciliation_value_empty_position {
            get {
                return ResourceManager.GetString("Validate_reconciliation_value_empty_position", resourceCulture);
            }
        }
        
        public static string Validate_reconciliation_value_position {
            get {
                return ResourceManager.GetString("Validate_reconciliation_value_position", resourceCulture);
            }
        }
        
        public static string Validate_reconciliation_value_position_calculated {
            get {
                return ResourceManager.GetString("Validate_reconciliation_value_position_calculated", resourceCulture);
            }
        }
        
        public static string Validate_reconciliation_value_position_itself {
            get {
                return ResourceManager.GetString("Validate_reconciliation_value_position_itself", resourceCulture);
            }
        }
        
        public static string Validate_shareholder_group {
            get {
                return ResourceManager.GetString("Validate_shareholder_group", resourceCulture);
            }
        }
        
        public static string Validate_statement_from_closing_to_opening {
            get {
                return ResourceManager.GetString("Validate_statement_from_closing_to_opening", resourceCulture);
            }
        }
        
        public static string Validate_statement_from_opening_to_closing {
            get {
                return ResourceManager.GetString("Validate_statement_from_opening_to_closing", resourceCulture);
            }
        }
        
        public static string Validate_statement_no_mapping {
            get {
                return ResourceManager.GetString("Validate_statement_no_mapping", resourceCulture);
            }
        }
        
        public static string Validate_statement_tax {
            get {
                return ResourceManager.GetString("Validate_statement_tax", resourceCulture);
            }
        }
        
        public static string Validate_StatementOfChangesGrossHasNoValues {
            get {
                return ResourceManager.GetString("Validate_StatementOfChangesGrossHasNoValues", resourceCulture);
            }
        }
        
        public static string Validate_StatementOfChangesGrossNotOK {
            get {
                return ResourceManager.GetString("Validate_StatementOfChangesGrossNotOK", resourceCulture);
            }
        }
        
        public static string Validate_StatementOfChangesGrossOK {
            get {
                return ResourceManager.GetString("Validate_StatementOfChangesGrossOK", resourceCulture);
            }
        }
        
        public static string Validate_StatementOfChangesGrossWrongPosition {
            get {
                return ResourceManager.GetString("Validate_StatementOfChangesGrossWrongPosition", resourceCulture);
            }
        }
        
        public static string Validate_StatementOfChangesShortGrossHasNoValues {
            get {
                return ResourceManager.GetString("Validate_StatementOfChangesShortGrossHasNoValues", resourceCulture);
            }
        }
        
        public static string Validate_submit_proof_of_accounts {
            get {
                return ResourceManager.GetString("Validate_submit_proof_of_accounts", resourceCulture);
            }
        }
        
        public static string Validate_Text_Message {
            get {
                return ResourceManager.GetString("Validate_Text_Message", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesAccountingType {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesAccountingType", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesFiscalYear {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesFiscalYear", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesFormat {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesFormat", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesIndustries {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesIndustries", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesStatementType {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesStatementType", resourceCulture);
            }
        }
        
        public static string ValidateImportStatementOfChangesType {
            get {
                return ResourceManager.GetString("ValidateImportStatementOfChangesType", resourceCulture);
            }
        }
    }
}
