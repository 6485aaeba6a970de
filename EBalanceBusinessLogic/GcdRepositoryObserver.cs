/*
 * Keeps the general company data (gcd) elements consistent with each other. Start subscribes to
 * each element's PropertyChanged and applies read-only, hidden, value and info-text rules for the
 * current legal form and statement type. OnPropertyChanged then sends each later Value change, by
 * element id, to a handler that updates dependent elements and refreshes the report-element list.
 * When mapping data exists, handlers also reset and recalculate the mapping, correction,
 * reconciliation and statement-of-changes repositories. CanValueChange lets a caller test a
 * proposed value first and get a warning text. Shared static flags suppress re-entrant handling
 * and can collect changed required elements.
 */
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.DataTransferObject;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using EBalanceData.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace EBalanceBusinessLogic
{
    /// <summary>
    /// Static, so the two flags and the ElementsChanged list are shared by every subscribed element
    /// and every caller in the process.
    /// </summary>
    public static class GcdRepositoryObserver
    {
        #region Fields

        /// <summary>
        /// Read through CollectElementsChanged. While it is false, OnPropertyChanged short-circuits
        /// before touching ElementsChanged, so the list may still be null if the setter has never
        /// run.
        /// </summary>
        private static bool _collectElementsChanged = false;
        /// <summary>
        /// Set true while a handler writes values that would otherwise re-enter OnPropertyChanged's
        /// id switch (legal-form changes and the submit-proof-of-accounts write-back). It only
        /// blocks that switch; collection into ElementsChanged still happens.
        /// </summary>
        private static bool _ignorePropertyChanged = false;

        #endregion

        #region Properties

        /// <summary>
        /// Required elements whose Value, ReadOnly, IsHidden or ErrorMessage changed while
        /// collection was on, each listed once in order of first change. Null until
        /// CollectElementsChanged is first assigned.
        /// </summary>
        public static IList<BaseTreeNode> ElementsChanged { get; private set; }

        public static bool CollectElementsChanged
        {
            get
            {
                return _collectElementsChanged;
            }
            set
            {
                _collectElementsChanged = value;
                // Every assignment, true or false, replaces the list with a new empty one. Turning
                // collection on starts a fresh batch, and turning it off discards what was
                // gathered, so read the list before switching it off.
                ElementsChanged = new List<BaseTreeNode>();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initially logic handling of the gcd elements.
        /// </summary>
        /// <param name="repository">Repository of the gcd elements</param>
        public static void Start(GcdElementsRepository repository)
        {
            // A null repository is ignored. The elements come from the argument, but the legal
            // form and statement type used by every rule come from the singleton
            // GcdElementsRepository.Instance.
            if (repository != null)
            {
                LegalForms legalForm = GcdElementsRepository.Instance.GetLegalForms();
                StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

                // Cast<GcdElement> expects every element to be a GcdElement. The handler is
                // attached before the rules run, so any Value change the rules make on that
                // element already goes through OnPropertyChanged and its per-id handler.
                foreach (var gcdElement in repository.GetAllElements().Cast<GcdElement>())
                {
                    gcdElement.PropertyChanged += OnPropertyChanged;

                    // Set read only for some gcd elements
                    UpdateGcdElementsState(gcdElement, legalForm, statementType);

                    // Set hidden for some gcd elements
                    SetHidden(gcdElement, legalForm);

                    // Set info text for some gcd elements
                    SetInfoText(gcdElement);
                }

                // Runs once after the loop, so the report-element list reflects every rule applied
                // above.
                SetReportElements();
            }
        }

        /// <summary>
        /// Observes changes of new element.
        /// </summary>
        /// <param name="element">New element</param>
        public static void ObserveElement(BaseTreeNode element)
        {
            // Subscribes the element and, recursively, all its children, such as a newly added
            // shareholder group and its fields. Calling it twice for the same node attaches the
            // handler twice, so each change would then be handled twice.
            if (element != null)
            {
                element.PropertyChanged += OnPropertyChanged;

                foreach (BaseTreeNode childElement in element.children)
                {
                    ObserveElement(childElement);
                }
            }
        }

        /// <summary>
        /// Tests a proposed value before it is applied. The argument carries the proposed Value
        /// while the repository still holds the current one, and the per-id validators compare the
        /// two. Returns an empty string when the change is allowed or the id has no validator,
        /// otherwise a resource message for the user.
        /// </summary>
        public static string CanValueChange(GcdElement gcdElement)
        {
            string errorMessage = string.Empty;

            if (gcdElement != null)
            {
                // Only these eight ids have a validator; every other id falls through to the empty
                // result.
                switch (gcdElement.Id)
                {
                    case "de-gcd_genInfo.company.id.legalStatus":
                        return ValidateLegalStatusChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.statementType.tax":
                        return ValidateStatementTypeTaxChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.accountingStandard":
                        return ValidateAccountingStandardChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.statementType":
                        return ValidateStatementTypeChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.specialAccountingStandardVersion":
                        return ValidateSpecialAccountingStandardVersionChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.specialAccountingStandard":
                        return ValidateSpecialAccountingStandardChanging(gcdElement);

                    case "de-gcd_genInfo.report.id.submitProofOfAccounts":
                        return ValidateSubmitProofOfAccounts(gcdElement);

                    case "de-gcd_genInfo.company.id.shareholder.group":
                        return ValidateShareholderGroup(gcdElement);

                    default:
                        break;
                }
            }

            return errorMessage;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Handle when one of the gcd elements has changed.
        /// </summary>
        /// <param name="sender">Gcd element</param>
        /// <param name="e">Property changed event arguments</param>
        private static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Expects the sender to be a GcdElement. For a Value change it also expects
            // PropertyChangedExtendedEventArgs<object>, so the old and new values can be read.
            GcdElement baseTreeNode = (GcdElement)sender;

            // Dispatch runs only for Value changes and only while no handler is writing with
            // suppression on.
            if (baseTreeNode != null && e.PropertyName == "Value" && !_ignorePropertyChanged)
            {
                PropertyChangedExtendedEventArgs<object> valueChangedArgs = (PropertyChangedExtendedEventArgs<object>)e;

                // Ids without a case here, such as balSheetClosingDate or reportElement, need no
                // follow-up; their changes only reach the collection step below.
                switch (baseTreeNode.Id)
                {
                    case "de-gcd_genInfo.company.id.legalStatus":
                        LegalFormChanged((string)valueChangedArgs.OldValue, (string)valueChangedArgs.NewValue);
                        break;

                    case "de-gcd_genInfo.report.id.statementType":
                        // Reads the new value from the element and compares no old value, so every
                        // Value event for the statement type leads to StatementTypeChanged's full
                        // rebuild.
                        StatementTypeChanged((string)baseTreeNode.Value);
                        break;

                    case "de-gcd_genInfo.report.id.accountingStandard":
                        AccountingStandardChanged((string)valueChangedArgs.OldValue, (string)valueChangedArgs.NewValue);
                        // Refreshes the info text after the handler, so it appears or clears as
                        // the accounting standard is set or emptied.
                        SetInfoText(baseTreeNode);
                        break;

                    case "de-gcd_genInfo.report.id.specialAccountingStandardVersion":
                        SpecialAccountingStandardVersionChanged((string)valueChangedArgs.NewValue);
                        break;

                    case "de-gcd_genInfo.report.id.specialAccountingStandard":
                        SpecialAccountingStandardChanged();
                        break;

                    case "de-gcd_genInfo.report.id.incomeStatementendswithBalProfit":
                        IncomeStatementEndsWithBalProfitChanged();
                        break;

                    case "de-gcd_genInfo.report.id.submitProofOfAccounts":
                        SubmitProofOfAccountsChanged((string)valueChangedArgs.NewValue);
                        break;

                    case "de-gcd_genInfo.report.id.fixedAssets":
                        FixedAssetsChanged();
                        break;

                    case "de-gcd_genInfo.report.id.fixedAssets.gross":
                        FixedAssetsGrossChanged();
                        break;

                    case "de-gcd_genInfo.report.period.fiscalYearBegin":
                    // Either boundary of the fiscal year can drive the derived balance-sheet
                    // closing date.
                    case "de-gcd_genInfo.report.period.fiscalYearEnd":
                        FiscalYearChanged();
                        break;

                    case "de-gcd_genInfo.company.id.shareholder.SpecialBalanceRequired":
                        SpecialBalanceChanged();
                        break;

                    case "de-gcd_genInfo.company.id.shareholder.extensionRequired":
                        ExtensionChanged();
                        break;

                    case "de-gcd_genInfo.company.id.idNo.type.companyId.ST13":
                        TaxNumberChanged(baseTreeNode);
                        break;

                    case "de-gcd_genInfo.report.id.transitionProfitsLosses":
                        TransitionProfitsLossesChanged();
                        break;

                    case "de-gcd_genInfo.report.id.equityAccounts":
                        StatementOfChangesInCapitalAccountsChanged();
                        break;

                    case "de-gcd_genInfo.company.id.shareholder.group":
                        ShareholderGroupChanged(baseTreeNode);
                        break;

                    default:
                        break;
                }
            }

            // Collection runs for any of these four properties regardless of
            // _ignorePropertyChanged, so values written by handlers are recorded too.
            if (e.PropertyName == "Value" || e.PropertyName == "ReadOnly" || e.PropertyName == "IsHidden" || e.PropertyName == "ErrorMessage")
            {
                // CollectElementsChanged is tested first, so ElementsChanged is not dereferenced
                // while collection is off. Only Required elements are kept, and the Contains check
                // keeps each one at most once.
                if (CollectElementsChanged && !ElementsChanged.Contains(baseTreeNode) && baseTreeNode != null && baseTreeNode.Required)
                {
                    ElementsChanged.Add(baseTreeNode);
                }
            }
        }

        /// <summary>
        /// Update state of a gcd element.
        /// </summary>
        /// <param name="gcdElement">Element</param>
        /// <param name="legalForm">Legal form</param>
        /// <param name="statementType">Statement type</param>
        private static void UpdateGcdElementsState(GcdElement gcdElement, LegalForms legalForm, StatementType statementType)
        {
            // Applies at load the same read-only, option and reset helpers that the change
            // handlers use, chosen by matching id; other ids are left untouched. For shareholder
            // groups only the read-only flags of the related fields are set here, and their values
            // stay as loaded.
            if (gcdElement != null)
            {
                switch (gcdElement.Id)
                {
                    case "de-gcd_genInfo.report.id.statementType.tax":
                        SetReadOnlyForStatementTypeTax(gcdElement, legalForm);
                        SetNodeOptionsForStatementTypeTax(gcdElement, legalForm);
                        ResetValueForStatementTypeTax(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.report.id.accordingTo.name":
                        SetReadOnlyForAccordingToName(gcdElement, legalForm);
                        ResetValueForAccordingToName(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.report.id.incomeStatementendswithBalProfit":
                        SetReadOnlyForIncomeStatementEndsWithBalProfit(gcdElement, legalForm, statementType);
                        ResetValueForIncomeStatementEndsWithBalProfit(gcdElement, legalForm, statementType);
                        break;

                    case "de-gcd_genInfo.report.period.balSheetClosingDate":
                        // Ignores the passed element and looks the closing-date element up itself,
                        // using the stored statement type.
                        SetReadOnlyBalanceSheetClosingDate();
                        break;

                    case "de-gcd_genInfo.report.id.accountingStandard":
                        SetReadOnlyForAccountingStandard(gcdElement, legalForm);
                        ResetValueForAccountingStandard(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.report.id.statementType":
                        SetReadOnlyForStatementType(gcdElement, legalForm);
                        ResetValueForStatementType(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.report.id.transitionProfitsLosses":
                        SetReadOnlyTransitionProfitsLosses(gcdElement, legalForm);
                        ResetValueForTransitionProfitsLosses(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.report.id.equityAccounts":
                        SetReadOnlyStatementOfChangesInCapitalAccounts(gcdElement, legalForm);
                        ResetValueForStatementOfChangesInCapitalAccounts(gcdElement, legalForm);
                        break;

                    case "de-gcd_genInfo.company.id.shareholder.group":
                        SetReadOnlyForExtensionRequired(gcdElement);
                        SetReadOnlyForSpecialBalanceRequired(gcdElement);
                        break;

                    case "de-gcd_genInfo.company.id.incomeClassification":
                        SetValueForIncomeClassification(gcdElement, legalForm);
                        SetReadOnlyIncomeClassification(gcdElement, legalForm);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets not allow elements as IsHidden for company and entity with taxable purpose business.
        /// </summary>
        /// <param name="baseTreeNode">Company or taxable purpose business element</param>
        /// <param name="legalForm">Legal form</param>
        private static void SetHidden(GcdElement baseTreeNode, LegalForms legalForm)
        {
            GcdElement gcdElement = baseTreeNode;
            if (gcdElement != null)
            {
                // Only the shareholder and taxable-purpose-business subtrees have legal-form
                // restrictions. At load their not-allowed descendants are hidden but not reset,
                // unlike on a legal-form change.
                switch (gcdElement.Id)
                {
                    case "de-gcd_genInfo.company.id.shareholder":
                    case "de-gcd_genInfo.company.id.entityWithTaxablePurposeBusiness":
                        SetHiddenToNotAllowElementsForLegalForm(gcdElement, legalForm);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Set text for info text boxes
        /// </summary>
        /// <param name="gcdElement">Element</param>
        private static void SetInfoText(GcdElement gcdElement)
        {
            if (gcdElement != null && gcdElement.Id == "de-gcd_genInfo.report.id.accountingStandard")
            {
                // The info text and tooltip from AccountsRepository are shown only once an
                // accounting standard is chosen; a null or empty value sets both to empty strings.
                // The cast expects Value to be a string or null.
                gcdElement.InfoText = string.IsNullOrEmpty((string)gcdElement.Value) ? "" : AccountsRepository.Instance.GetInfoText();

                gcdElement.InfoTooltip = string.IsNullOrEmpty((string)gcdElement.Value) ? "" : AccountsRepository.Instance.GetInfoTooltip();
            }
        }

        /// <summary>
        /// Handles values changing for legal form.
        /// </summary>
        /// <param name="oldLegalFormValue">Old value</param>
        /// <param name="newLegalFormValue">New value</param>
        private static void LegalFormChanged(string oldLegalFormValue, string newLegalFormValue)
        {
            // Suppresses dispatch for the whole method, because every reset below writes Value on
            // observed elements. Without it those writes would re-run their handlers; for example,
            // resetting statementType would start StatementTypeChanged's rebuild in the middle of
            // this one.
            _ignorePropertyChanged = true;

            LegalForms oldLegalForm = EBalanceConfiguration.Instance.GetLegalForms(oldLegalFormValue);
            LegalForms newLegalForm = EBalanceConfiguration.Instance.GetLegalForms(newLegalFormValue);

            // Old and new strings are first mapped to the LegalForms enum, so switching between
            // two values of the same form skips every dependent update. Report elements are still
            // refreshed below.
            if (oldLegalForm != newLegalForm)
            {
                // A legal-form switch does not change the statement type, so the stored one is
                // used for the income-statement rule.
                StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

                #region IsHidden IncomeStatementendswithBalProfit

                GcdElement incomeStatementEndsWithBalProfit = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.incomeStatementendswithBalProfit");

                // For each dependent element the value is reset before its read-only flag is set,
                // both from the new legal form.
                ResetValueForIncomeStatementEndsWithBalProfit(incomeStatementEndsWithBalProfit, newLegalForm, statementType);

                SetReadOnlyForIncomeStatementEndsWithBalProfit(incomeStatementEndsWithBalProfit, newLegalForm, statementType);

                #endregion

                #region IsHidden StatementType Tax

                GcdElement statementTypeTax = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.statementType.tax");

                ResetValueForStatementTypeTax(statementTypeTax, newLegalForm);

                SetReadOnlyForStatementTypeTax(statementTypeTax, newLegalForm);

                #endregion

                #region IsHidden AccountingStandard

                GcdElement accountingStandard = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.accountingStandard");

                ResetValueForAccountingStandard(accountingStandard, newLegalForm);

                SetReadOnlyForAccountingStandard(accountingStandard, newLegalForm);

                #endregion

                #region IsHidden StatementType

                GcdElement statementType1 = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.statementType");

                ResetValueForStatementType(statementType1, newLegalForm);

                SetReadOnlyForStatementType(statementType1, newLegalForm);

                #endregion

                #region IsHidden According to Name

                // accordingTo.name is looked up together with its parent id, as in
                // ValidateStatementTypeTaxChanging.
                GcdElement statementTypeAccordingToName = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.accordingTo.name", "de-gcd_genInfo.report.id.accordingTo");

                ResetValueForAccordingToName(statementTypeAccordingToName, newLegalForm);

                SetReadOnlyForAccordingToName(statementTypeAccordingToName, newLegalForm);

                #endregion

                #region IsHidden TransitionProfitsLosses

                GcdElement transitionProfitsLosses = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.transitionProfitsLosses");

                ResetValueForTransitionProfitsLosses(transitionProfitsLosses, newLegalForm);

                SetReadOnlyTransitionProfitsLosses(transitionProfitsLosses, newLegalForm);

                #endregion

                #region IsHidden StatementOfChangesInCapitalAccounts

                GcdElement statementOfChangesInCapitalAccounts = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.equityAccounts");

                ResetValueForStatementOfChangesInCapitalAccounts(statementOfChangesInCapitalAccounts, newLegalForm);

                SetReadOnlyStatementOfChangesInCapitalAccounts(statementOfChangesInCapitalAccounts, newLegalForm);

                #endregion

                #region IsHidden not allow elements

                // Every shareholder occurrence is processed, not just the first; see the
                // single-element helper for how hidden occurrences are deleted or reset.
                HiddenAndResetValueToNotAllowElementsForLegalForm(GcdElementsRepository.Instance.GetGcdElements("de-gcd_genInfo.company.id.shareholder"), newLegalForm);

                HiddenAndResetValueToNotAllowElementsForLegalForm(GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.entityWithTaxablePurposeBusiness"), newLegalForm);

                #endregion

                #region IsHidden and IsReadOnly IncomeClassification

                GcdElement incomeClassification = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.incomeClassification");

                SetValueForIncomeClassification(incomeClassification, newLegalForm);

                SetReadOnlyIncomeClassification(incomeClassification, newLegalForm);

                #endregion
            }

            // Runs even when the legal form did not change.
            SetReportElements();

            // Rebuilds when the form changed and mapping data exists, or whenever the new form is
            // pubPartAss, even without a change. Mapping returns to standard, gaap reconciliations
            // and corrections are cleared, dependent repositories are reset, and then mapping,
            // reconciliations and statement of changes are recalculated in that order.
            if ((oldLegalForm != newLegalForm &&  FilesManager.HasMappingData()) || newLegalForm == LegalForms.pubPartAss) // when legal form changes the mapping information are not complete since +/- thresh calculations are not correct
            {
                MappingElementsRepository.Instance.ResetToStandardMapping();
                GaapElementsRepository.Instance.ResetReconciliations();
                GaapElementsRepository.Instance.ResetCorrections();
                GaapElementsRepository.Instance.SetIsCalculated();
                GaapElementsRepository.Instance.SetTakeoverElements();
                CorrectionElementsRepository.Reset();
                StatementOfChangesRepository.Reset();
                SubmitProofOfAccountsRepository.Reset();
                Mapping.CalculateAllElements();
                GaapElementsRepository.Instance.CalculateAllReconciliations();
                StatementOfChangesLogic.CalculateAllElements();
            }

            // Re-enables dispatch; changes made above were collected but never dispatched.
            _ignorePropertyChanged = false;
        }

        /// <summary>
        /// Rebuilds the report-element list from the configuration and stores it. Almost every
        /// handled change calls this, so the stored list is recomputed each time. Does nothing when
        /// the reportElement element is absent.
        /// </summary>
        private static void SetReportElements()
        {
            GcdElement reportElements = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.reportElement");
            if (reportElements != null)
            {
                // If this write raises a Value change, it only reaches the collection step,
                // because reportElement has no dispatch case.
                reportElements.Value = EBalanceConfiguration.Instance.GetReportElements();
                GcdElementsRepository.Instance.SaveOrUpdate(reportElements);
            }
        }

        private static void AccountingStandardChanged(string oldAccountingStandardValue, string newAccountingStandardValue)
        {
            AccountingType oldAccountingStandard = GcdElementsRepository.Instance.GetAccountingType(oldAccountingStandardValue);
            AccountingType newAccountingStandard = GcdElementsRepository.Instance.GetAccountingType(newAccountingStandardValue);

            // Compares the mapped AccountingType rather than the raw strings, so choosing another
            // value of the same type does nothing, not even a report-element refresh. With mapping
            // data the repositories are rebuilt and the proof-of-accounts value is written back;
            // without it only account values are re-derived from the amount type.
            if (oldAccountingStandard != newAccountingStandard)
            {
                SetReportElements();

                if (FilesManager.HasMappingData())
                {
                    ResetRepositories();

                    SetSubmitProofOfAccounts();
                }
                else
                {
                    AccountsRepository.Instance.SetAccountValueByAmountType();
                }
            }
        }

        private static void StatementTypeChanged(string statementTypeValue)
        {
            // Unlike the accounting-standard handler, nothing is compared here, so the rebuild
            // runs even when the new value maps to the same StatementType.
            StatementType statementType = GcdElementsRepository.Instance.GetStatementType(statementTypeValue);
            LegalForms legalForm = GcdElementsRepository.Instance.GetLegalForms();

            #region IsHidden IncomeStatementendswithBalProfit

            GcdElement incomeStatementEndsWithBalProfit = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.incomeStatementendswithBalProfit");

            ResetValueForIncomeStatementEndsWithBalProfit(incomeStatementEndsWithBalProfit, legalForm, statementType);

            SetReadOnlyForIncomeStatementEndsWithBalProfit(incomeStatementEndsWithBalProfit, legalForm, statementType);

            // The closing date is first copied from the fiscal year, then its read-only flag is
            // set.
            SetBalanceSheetClosingDate();

            SetReadOnlyBalanceSheetClosingDate();

            #endregion

            // The tax number is looked up with its idNo parent id. An opening statement clears its
            // error, a closing statement validates it again, and any other type leaves the error
            // as it is.
            GcdElement taxNumberElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.idNo.type.companyId.ST13", "de-gcd_genInfo.company.id.idNo");
            if (taxNumberElement != null)
            {
                if (statementType == StatementType.opening)
                {
                    taxNumberElement.ErrorMessage = null;
                }
                else if (statementType == StatementType.closing)
                {
                    taxNumberElement.Validate();
                }
            }

            SetReportElements();

            // Same split as in AccountingStandardChanged: a full rebuild with mapping data,
            // otherwise only account values by amount type.
            if (FilesManager.HasMappingData())
            {
                ResetRepositories();

                SetSubmitProofOfAccounts();
            }
            else
            {
                AccountsRepository.Instance.SetAccountValueByAmountType();
            }
        }

        private static void SetSubmitProofOfAccounts()
        {
            GcdElement submitProofOfAccounts = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.submitProofOfAccounts");
            if (submitProofOfAccounts != null)
            {
                // The flag keeps this write-back from reaching SubmitProofOfAccountsChanged, which
                // would pass the same value straight back into SubmitProofOfAccountsRepository.
                _ignorePropertyChanged = true;
                submitProofOfAccounts.Value = SubmitProofOfAccountsRepository.Instance.GetSectionSubmitProofOfAccountsValue();
                GcdElementsRepository.Instance.SaveOrUpdate(submitProofOfAccounts);
                _ignorePropertyChanged = false;
            }
        }

        private static void SubmitProofOfAccountsChanged(string newValue)
        {
            if (FilesManager.HasMappingData())
            {
                // Only the exact string "true" counts as submitting; "True", null or "false" all
                // pass false. Without mapping data only the report elements are refreshed.
                SubmitProofOfAccountsRepository.Instance.SubmitProofOfAccounts(newValue == "true");
            }

            SetReportElements();
        }

        private static void FixedAssetsChanged()
        {
            // Report elements are refreshed first. Statement-of-changes data is then rebuilt from
            // scratch, but only when mapping data exists.
            SetReportElements();

            if (FilesManager.HasMappingData())
            {
                StatementOfChangesRepository.Reset();
                StatementOfChangesLogic.CalculateAllElements();
            }
        }

        private static void FixedAssetsGrossChanged()
        {
            // Same steps as FixedAssetsChanged.
            SetReportElements();

            if (FilesManager.HasMappingData())
            {
                StatementOfChangesRepository.Reset();
                StatementOfChangesLogic.CalculateAllElements();
            }
        }

        private static void FiscalYearChanged()
        {
            SetBalanceSheetClosingDate();

             SetReportElements();
        }

        /// <summary>
        /// Derives the balance-sheet closing date: an opening statement takes the fiscal-year begin
        /// value, and a closing statement takes the fiscal-year end value. Any other statement
        /// type, or a missing source element, leaves the date as it is.
        /// </summary>
        private static void SetBalanceSheetClosingDate()
        {
            GcdElement fiscalYearBegin = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearBegin");
            GcdElement fiscalYearEnd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearEnd");

            GcdElement balanceSheetClosingDate = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDate");

            StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

            if (balanceSheetClosingDate != null)
            {
                if (statementType == StatementType.opening && fiscalYearBegin != null)
                {
                    balanceSheetClosingDate.Value = fiscalYearBegin.Value;
                    GcdElementsRepository.Instance.SaveOrUpdate(balanceSheetClosingDate);
                }
                else if (statementType == StatementType.closing && fiscalYearEnd != null)
                {
                    balanceSheetClosingDate.Value = fiscalYearEnd.Value;
                    GcdElementsRepository.Instance.SaveOrUpdate(balanceSheetClosingDate);
                }
            }
        }

        private static void SetReadOnlyBalanceSheetClosingDate()
        {
            GcdElement balanceSheetClosingDate = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDate");
            StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

            if (balanceSheetClosingDate != null)
            {
                // Locked for opening and closing statements, where the value is derived from the
                // fiscal year; editable for any other statement type.
                balanceSheetClosingDate.ReadOnly = statementType == StatementType.closing || statementType == StatementType.opening;
            }
        }

        private static void SpecialBalanceChanged()
        {
            SetReportElements();
        }

        private static void ExtensionChanged()
        {
            SetReportElements();
        }

        private static void SpecialAccountingStandardVersionChanged(string newValue)
        {
            // Stores the chosen taxonomy version in the user configuration and saves it before
            // anything else runs.
            UserConfiguration.Instance.TaxonomyVersion = newValue;
            UserConfiguration.Save();
            ResetAccountingStandardVersionChanged(newValue);
            SetReportElements();

            // For versions the configuration lists as using default mapping, the stored mapping
            // data file is deleted if it exists, so no earlier mapping is kept for that version.
            if (EBalanceConfiguration.Instance.GetTaxonomyVersionsToApplyDefaultMapping().Contains(newValue))
            {
                string path = FilesManager.GetMappingDataFileName();
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
        }

        private static void TaxNumberChanged(GcdElement taxNumberElement)
        {
            StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

            // Only closing statements copy the tax-number prefix.
            if (taxNumberElement != null && statementType == StatementType.closing)
            {
                string value = (string)taxNumberElement.Value ?? string.Empty;
                // Takes at most the first four characters: "12345678901" gives "1234" and "12"
                // gives "12". A null value becomes an empty string, so Substring never runs past
                // the end.
                string beginValue = value.Substring(0, Math.Min(4, value.Length));
                // The BF4 element is found under the same parent id and occurrence, so each
                // tax-number occurrence updates only its own partner field.
                GcdElement tax5BeginElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.idNo.type.companyId.BF4", taxNumberElement.DefinitionParentId, taxNumberElement.Occurrence);

                if (tax5BeginElement != null)
                {
                    tax5BeginElement.Value = beginValue;
                    GcdElementsRepository.Instance.SaveOrUpdate(tax5BeginElement);
                }
            }
        }

        private static void ResetAccountingStandardVersionChanged(string taxonomyVersion)
        {
            // Matches only the exact string "5.1", and then empties and saves the fixed-assets
            // value. No suppression is active, so if that write raises a Value change it is
            // dispatched to FixedAssetsChanged.
            if (taxonomyVersion == "5.1")
            {
                GcdElement fixedAssetsElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.fixedAssets");
                if (fixedAssetsElement != null)
                {
                    fixedAssetsElement.Value = string.Empty;
                    GcdElementsRepository.Instance.SaveOrUpdate(fixedAssetsElement);
                }
            }
        }

        private static void SpecialAccountingStandardChanged()
        {
            // Rebuilds repositories only when mapping data exists; without it nothing happens, not
            // even a report-element refresh.
            if (FilesManager.HasMappingData())
            {
                ResetRepositories();
            }
        }

        private static void TransitionProfitsLossesChanged()
        {
            SetReportElements();

            // Recalculates only corrections and mapping; reconciliations and the statement of
            // changes are left alone.
            if (FilesManager.HasMappingData())
            {
                GaapElementsRepository.Instance.ResetCorrections();
                GaapElementsRepository.Instance.SetIsCalculated();
                CorrectionElementsRepository.Reset();
                Mapping.CalculateAllElements();
            }
        }

        private static void StatementOfChangesInCapitalAccountsChanged()
        {
            SetReportElements();
        }

        private static void ShareholderGroupChanged(GcdElement shareholderGroup)
        {
            // Set special balance required
            SetSpecialBalanceRequiredValue(shareholderGroup);
            // For both related fields the value is set before the read-only flag.
            SetReadOnlyForSpecialBalanceRequired(shareholderGroup);

            // Set extension required
            SetExtensionRequiredValue(shareholderGroup);
            SetReadOnlyForExtensionRequired(shareholderGroup);
        }

        private static void SetSpecialBalanceRequiredValue(GcdElement shareholderGroup)
        {
            // The field is found by id, an empty parent id and the group's occurrence, so only the
            // same shareholder's field changes; a non-null group is expected. The indirect-partner
            // and resigned-partner-or-successor groups force the value to "true", and other groups
            // keep whatever the user entered.
            GcdElement specialBalanceRequiredElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.shareholder.SpecialBalanceRequired", string.Empty, shareholderGroup.Occurrence);

            if (specialBalanceRequiredElement != null)
            {
                string group = (string)shareholderGroup.Value;
                if (group == "de-gcd_genInfo.company.id.shareholder.group.indirectPartner" ||
                    group == "de-gcd_genInfo.company.id.shareholder.group.resignedPartnerAndSuccessorOrAssign")
                {
                    specialBalanceRequiredElement.Value = "true";

                    GcdElementsRepository.Instance.SaveOrUpdate(specialBalanceRequiredElement);
                }
            }
        }

        private static void SetReadOnlyForSpecialBalanceRequired(GcdElement shareholderGroup)
        {
            GcdElement specialBalanceRequiredElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.shareholder.SpecialBalanceRequired", string.Empty, shareholderGroup.Occurrence);

            if (specialBalanceRequiredElement != null)
            {
                string group = (string)shareholderGroup.Value;
                // Locked for exactly the two groups that force the value, and unlocked for any
                // other group.
                specialBalanceRequiredElement.ReadOnly = group == "de-gcd_genInfo.company.id.shareholder.group.indirectPartner" || group == "de-gcd_genInfo.company.id.shareholder.group.resignedPartnerAndSuccessorOrAssign";
            }
        }

        private static void SetExtensionRequiredValue(GcdElement shareholderGroup)
        {
            // Same pattern as the special-balance field, except that the two groups force "false".
            GcdElement extensionRequiredElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.shareholder.extensionRequired", string.Empty, shareholderGroup.Occurrence);

            if (extensionRequiredElement != null)
            {
                string group = (string)shareholderGroup.Value;
                if (group == "de-gcd_genInfo.company.id.shareholder.group.indirectPartner" ||
                    group == "de-gcd_genInfo.company.id.shareholder.group.resignedPartnerAndSuccessorOrAssign")
                {
                    extensionRequiredElement.Value = "false";

                    GcdElementsRepository.Instance.SaveOrUpdate(extensionRequiredElement);
                }
            }
        }

        private static void SetReadOnlyForExtensionRequired(GcdElement shareholderGroup)
        {
            GcdElement extensionRequiredElement = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.company.id.shareholder.extensionRequired", string.Empty, shareholderGroup.Occurrence);

            if (extensionRequiredElement != null)
            {
                string group = (string)shareholderGroup.Value;
                extensionRequiredElement.ReadOnly = group == "de-gcd_genInfo.company.id.shareholder.group.indirectPartner" || group == "de-gcd_genInfo.company.id.shareholder.group.resignedPartnerAndSuccessorOrAssign";
            }
        }

        private static void IncomeStatementEndsWithBalProfitChanged()
        {
            SetReportElements();

            // With mapping data, clears corrections and takeover state and resets the correction,
            // statement-of-changes and proof-of-accounts repositories. It then recalculates
            // mapping and statement of changes; reconciliations are not reset here.
            if (FilesManager.HasMappingData())
            {
                GaapElementsRepository.Instance.ResetCorrections();
                GaapElementsRepository.Instance.SetIsCalculated();
                GaapElementsRepository.Instance.SetTakeoverElements();
                CorrectionElementsRepository.Reset();
                StatementOfChangesRepository.Reset();
                SubmitProofOfAccountsRepository.Reset();
                Mapping.CalculateAllElements();
                StatementOfChangesLogic.CalculateAllElements();
            }
        }

        private static string ValidateLegalStatusChanging(GcdElement baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                LegalForms legalForm = GcdElementsRepository.Instance.GetLegalForms(); 
                // The current legal form comes from the repository and the proposed one from the
                // argument's Value. A message is returned only if they map to different forms and
                // mapping data exists, because LegalFormChanged would then rebuild the mapping.
                LegalForms newLegalForm = GcdElementsRepository.Instance.GetLegalForms((string)baseTreeNode.Value);

                if (legalForm != newLegalForm && FilesManager.HasMappingData())
                {
                    return Resource.Validate_Legal_Form_Changing;
                }
            }

            return string.Empty;
        }

        private static string ValidateStatementTypeTaxChanging(GcdElement baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                GcdElement accordingTo = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.id.accordingTo.name", "de-gcd_genInfo.report.id.accordingTo");

                // Warns when the proposed tax statement type is neither SB nor EB while an
                // accordingTo name is filled in. This check does not depend on mapping data.
                if ((string)baseTreeNode.Value != "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.SB" &&
                   (string)baseTreeNode.Value != "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.EB" && accordingTo != null && !string.IsNullOrEmpty((string)accordingTo.Value))
                {
                    // Takes the display Value of the option whose Id equals the proposed value, or
                    // null if no option matches; expects a GcdElementWithOptions. The message
                    // names the element, that option text and the accordingTo element.
                    string nodeOptionValue = ((GcdElementWithOptions)baseTreeNode).NodeOptions.Where(o => o.Id == (string)baseTreeNode.Value).Select(n => n.Value).FirstOrDefault();

                    return string.Format(CultureInfo.InvariantCulture, Resource.Validate_statement_tax, baseTreeNode.Name, nodeOptionValue, accordingTo.Name);
                }
            }

            return string.Empty;
        }

        private static string ValidateAccountingStandardChanging(GcdElement baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
                AccountingType newAccountingType = GcdElementsRepository.Instance.GetAccountingType((string)baseTreeNode.Value);

                // Checked only when the mapped accounting type changes and mapping data exists.
                if (accountingType != newAccountingType && FilesManager.HasMappingData())
                {
                    StatementType statementType = GcdElementsRepository.Instance.GetStatementType();
                    // The amount type combines the new accounting type with the unchanged
                    // statement type and is looked up by its description among the AmountType
                    // entries of the mapping XML.
                    AmountType amountType = GcdElementsRepository.Instance.GetAmountType(newAccountingType, statementType);
                    // If a stored mapping exists for that amount type, the warning depends on the
                    // target type, and any target other than tradeLaw or taxLaw yields no message.
                    // If there is no stored mapping, the general Validate_accounting message is
                    // returned.
                    if (XmlHelper.GetElement(
                        FilesManager.GetMappingData(), 
                        "EBalanceMapping", 
                        "AmountType", 
                        EnumExtension.GetDescription(amountType)) != null)
                    {
                        if (newAccountingType == AccountingType.tradeLaw)
                        {
                            return Resource.Validate_accounting_switch_trade_to_tax;
                        }
                        else if (newAccountingType == AccountingType.taxLaw)
                        {
                            return Resource.Validate_accounting_switch_tax_to_trade;
                        }
                    }
                    else
                    {
                        return Resource.Validate_accounting;
                    }
                }
            }

            return string.Empty;
        }

        private static string ValidateStatementTypeChanging(GcdElement baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                StatementType statementType = GcdElementsRepository.Instance.GetStatementType();
                StatementType newStatementType = GcdElementsRepository.Instance.GetStatementType((string)baseTreeNode.Value);

                if (statementType != newStatementType && FilesManager.HasMappingData())
                {
                    AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
                    // Mirrors the accounting-standard check with the roles swapped: the current
                    // accounting type is combined with the proposed statement type.
                    AmountType amountType = GcdElementsRepository.Instance.GetAmountType(accountingType, newStatementType);

                    if (XmlHelper.GetElement(
                        FilesManager.GetMappingData(),
                        "EBalanceMapping",
                        "AmountType",
                        EnumExtension.GetDescription(amountType)) != null)
                    {
                        if (newStatementType == StatementType.opening)
                        {
                            return string.Format(CultureInfo.CurrentCulture, Resource.Validate_statement_from_closing_to_opening);
                        }
                        else if (newStatementType == StatementType.closing)
                        {
                            return string.Format(CultureInfo.CurrentCulture, Resource.Validate_statement_from_opening_to_closing);
                        }
                    }
                    else
                    {
                        return Resource.Validate_statement_no_mapping;
                    }
                }
            }

            return string.Empty;
        }

        private static string ValidateSpecialAccountingStandardVersionChanging(GcdElement baseTreeNode)
        {
            // No values are compared, so any proposed version, even the current one, is warned
            // about whenever mapping data exists.
            if (baseTreeNode != null && FilesManager.HasMappingData())
            {
                return Resource.Validate_accounting_version;
            }

            return string.Empty;
        }

        private static string ValidateSpecialAccountingStandardChanging(GcdElement baseTreeNode)
        {
            // Same rule as the version check: any change is warned about whenever mapping data
            // exists.
            if (baseTreeNode != null && FilesManager.HasMappingData())
            {
                return Resource.Validate_accounting_version;
            }

            return string.Empty;
        }

        private static string ValidateSubmitProofOfAccounts(GcdElement baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                // Compares the stored value, fetched by Key and expected to exist, with the
                // proposed one. Only a switch from "true" to "false" with mapping data gives a
                // warning.
                BaseTreeNode element = GcdElementsRepository.Instance.GetGcdElement(baseTreeNode.Key);
                if (FilesManager.HasMappingData() && (string)element.Value == "true" && (string)baseTreeNode.Value == "false")
                {
                    return Resource.Validate_submit_proof_of_accounts;
                }
            }

            return string.Empty;
        }

        private static string ValidateShareholderGroup(GcdElement gcdElement)
        {
            if (gcdElement != null)
            {
                DtoShareholders dtoShareholders = new DtoShareholders();

                // Builds one Shareholder from the stored element, fetched by Key, and one from the
                // proposed element. If either has a closing balance and mapping data exists, the
                // change is warned about.
                GcdElement element = GcdElementsRepository.Instance.GetGcdElement(gcdElement.Key);
                Shareholder newShareholder = dtoShareholders.CreateShareholderFromGcdShareholder(element);
                Shareholder shareholder = dtoShareholders.CreateShareholderFromGcdShareholder(gcdElement);

                if (FilesManager.HasMappingData() && (newShareholder.ClosingBalance != null || shareholder.ClosingBalance != null))
                {
                    return Resource.Validate_shareholder_group;
                }
            }

            return string.Empty;
        }

        private static void SetReadOnlyForStatementTypeTax(BaseTreeNode baseTreeNode, LegalForms legalForm)
        {
            if (baseTreeNode != null)
            {
                // Editable only for pubPartAss.
                baseTreeNode.ReadOnly = legalForm != LegalForms.pubPartAss;
            }
        }

        private static void ResetValueForStatementTypeTax(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                string value = baseTreeNode.Value != null ? baseTreeNode.Value.ToString() : string.Empty;

                // LegalForms is tested as flags here: a form without the corporation bit clears
                // the value. Exactly corporation forces GHB, and exactly pubPartAss with GHB
                // selected clears it, matching the option hidden for that form. Any other
                // combination keeps the value.
                if ((legalForms & LegalForms.corporation) == LegalForms.none)
                {
                    baseTreeNode.Value = string.Empty;
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
                else if (legalForms == LegalForms.corporation && value != "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.GHB")
                {
                    baseTreeNode.Value = "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.GHB";
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
                else if (legalForms == LegalForms.pubPartAss && value == "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.GHB")
                {
                    baseTreeNode.Value = string.Empty;
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
                
                // Option visibility is refreshed on every call, whether or not the value changed.
                SetNodeOptionsForStatementTypeTax(baseTreeNode, legalForms);
            }
        }

        private static void SetNodeOptionsForStatementTypeTax(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                // Expects a GcdElementWithOptions. For pubPartAss only the GHB option is hidden;
                // for any other form all options are shown again, undoing an earlier hide.
                foreach (TreeNodeOption nodeOption in ((GcdElementWithOptions)baseTreeNode).NodeOptions)
                {
                    if (legalForms == LegalForms.pubPartAss)
                    {
                        nodeOption.IsHidden = nodeOption.Id == "de-gcd_genInfo.report.id.statementType.tax.statementTypeTax.GHB";
                    }
                    else
                    {
                        nodeOption.IsHidden = false;
                    }
                }
            }
        }

        private static void ResetValueForAccountingStandard(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            // pubPartAss forces the AO accounting standard; other forms keep the current value.
            if (baseTreeNode != null && legalForms == LegalForms.pubPartAss)
            {
                baseTreeNode.Value = "de-gcd_genInfo.report.id.accountingStandard.accountingStandard.AO";
                GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
            }
        }

        private static void SetReadOnlyForAccountingStandard(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                // Locked exactly when the value is forced.
                baseTreeNode.ReadOnly = legalForms == LegalForms.pubPartAss;
            }
        }

        private static void ResetValueForStatementType(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                decimal version = GcdElementsRepository.Instance.GetTaxonomyVersionValue();

                // Forces statement type E only for pubPartAss with a taxonomy version below 6; for
                // example, version 5.4 forces it and 6.0 does not.
                if (legalForms == LegalForms.pubPartAss && version < 6)
                {
                    baseTreeNode.Value = "de-gcd_genInfo.report.id.statementType.statementType.E";
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
            }
        }

        private static void SetReadOnlyForStatementType(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                decimal version = GcdElementsRepository.Instance.GetTaxonomyVersionValue();
                // Same condition as the reset, so the field is locked exactly when its value was
                // forced.
                baseTreeNode.ReadOnly = legalForms == LegalForms.pubPartAss && version < 6;
            }
        }

        private static void SetReadOnlyTransitionProfitsLosses(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                // Locked for pubPartAss, where the matching reset fixes the value to "false".
                baseTreeNode.ReadOnly = legalForms == LegalForms.pubPartAss;
            }
        }

        private static void ResetValueForTransitionProfitsLosses(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null && legalForms == LegalForms.pubPartAss)
            {
                baseTreeNode.Value = "false";
                GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
            }
        }

        private static void SetReadOnlyStatementOfChangesInCapitalAccounts(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                // Non-corporations are locked with "false". Corporations are locked with "true"
                // when BasicData.BasicYear is above 2014 (for example 2015); for 2014 or earlier
                // the field stays editable and keeps its value.
                if (legalForms != LegalForms.corporation)
                {
                    baseTreeNode.ReadOnly = legalForms != LegalForms.corporation;
                }
                else
                {
                    baseTreeNode.ReadOnly = BasicData.BasicYear > 2014;
                }
            }
        }

        private static void ResetValueForStatementOfChangesInCapitalAccounts(BaseTreeNode baseTreeNode, LegalForms legalForms)
        {
            if (baseTreeNode != null)
            {
                // Same split as the read-only rule, so every locked state also gets its forced
                // value.
                if (legalForms != LegalForms.corporation)
                {
                    baseTreeNode.Value = "false";
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
                else
                {
                    if (BasicData.BasicYear > 2014)
                    {
                        baseTreeNode.Value = "true";
                        GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                    }
                }
            }
        }

        private static void ResetValueForAccordingToName(BaseTreeNode accordingToName, LegalForms legalForms)
        {
            // Cleared for every form except pubPartAss, the only form for which the field is
            // editable.
            if (accordingToName != null && legalForms != LegalForms.pubPartAss)
            {
                accordingToName.Value = string.Empty;
                GcdElementsRepository.Instance.SaveOrUpdate(accordingToName);
            }
        }

        private static void SetReadOnlyForAccordingToName(BaseTreeNode accordingToName, LegalForms legalForms)
        {
            if (accordingToName != null)
            {
                accordingToName.ReadOnly = legalForms != LegalForms.pubPartAss;
            }
        }

        private static void SetReadOnlyForIncomeStatementEndsWithBalProfit(BaseTreeNode baseTreeNode, LegalForms legalForms, StatementType statementType)
        {
            if (baseTreeNode != null)
            {
                // Editable only for a closing statement whose legal form has the corporation or
                // foreigner bit; an opening statement, for example, locks it for every form.
                baseTreeNode.ReadOnly = statementType != StatementType.closing || ((legalForms & LegalForms.corporation) == LegalForms.none && (legalForms & LegalForms.foreigner) == LegalForms.none);
            }
        }

        private static void ResetValueForIncomeStatementEndsWithBalProfit(BaseTreeNode baseTreeNode, LegalForms legalForms, StatementType statementType)
        {
            if (baseTreeNode != null)
            {
                // Same condition as the read-only rule; whenever the field is locked, its value is
                // forced to "false".
                if (statementType != StatementType.closing || ((legalForms & LegalForms.corporation) == LegalForms.none && (legalForms & LegalForms.foreigner) == LegalForms.none))
                {
                    baseTreeNode.Value = "false";
                    GcdElementsRepository.Instance.SaveOrUpdate(baseTreeNode);
                }
            }
        }

        private static void HiddenAndResetValueToNotAllowElementsForLegalForm(IEnumerable<GcdElement> gcdElements, LegalForms legalForms)
        {
            // Applies the single-element rule to each element in turn, for example every
            // shareholder occurrence.
            foreach (GcdElement gcdElement in gcdElements)
            {
                HiddenAndResetValueToNotAllowElementsForLegalForm(gcdElement, legalForms);
            }
        }

        /// <summary>
        /// Sets not allow elements as IsHidden for legal form and resets all not allow values.
        /// </summary>
        /// <param name="gcdElement">Start element</param>
        /// <param name="legalForms">Legal form</param>
        private static void HiddenAndResetValueToNotAllowElementsForLegalForm(GcdElement gcdElement, LegalForms legalForms)
        {
            if (gcdElement == null)
            {
                return;
            }

            // Descendants are first hidden or shown from the not-allowed list for the new form.
            SetHiddenToNotAllowElementsForLegalForm(gcdElement, legalForms);
            
            // A hidden start element ends processing. An occurrence above 0 is deleted from the
            // repository by key, occurrence 0 is reset and kept, and the descendants are not
            // visited further.
            if (gcdElement.IsHidden)
            {
                if (gcdElement.Occurrence > 0)
                {
                    GcdElementsRepository.Instance.DeleteGcdElement(gcdElement.Key);
                }
                else
                {
                    gcdElement.Reset();
                    GcdElementsRepository.Instance.SaveOrUpdate(gcdElement);
                }
                return;
            }

            IList<string> gcdElementsNotAllowForLegalForms = EBalanceConfiguration.Instance.GetGcdElementsNotAllowForLegalForm(legalForms);

            // For a visible start element, each descendant on the not-allowed list is reset, and
            // after each reset the start element is saved.
            foreach (GcdElement descendant in gcdElement.Descendants().Cast<GcdElement>())
            {
                if (gcdElementsNotAllowForLegalForms.Contains(descendant.Id))
                {
                    descendant.Reset();
                    GcdElementsRepository.Instance.SaveOrUpdate(gcdElement);
                }
            }
        }

        /// <summary>
        /// Sets not allow elements as IsHidden for legal form.
        /// </summary>
        /// <param name="gcdElement">Start element</param>
        /// <param name="legalForms">Legal form</param>
        private static void SetHiddenToNotAllowElementsForLegalForm(GcdElement gcdElement, LegalForms legalForms)
        {
            if (gcdElement == null)
            {
                return;
            }

            // The list is read again from the configuration for the given form on each call.
            IList<string> gcdElementsNotAllowForLegalForms = EBalanceConfiguration.Instance.GetGcdElementsNotAllowForLegalForm(legalForms);

            foreach (GcdElement descendant in gcdElement.Descendants().Cast<GcdElement>())
            {
                // Assigns true or false to every descendant, so descendants allowed for the new
                // form become visible again.
                descendant.IsHidden = gcdElementsNotAllowForLegalForms.Contains(descendant.Id);
            }
        }

        private static void SetValueForIncomeClassification(BaseTreeNode incomeClassification, LegalForms legalForms)
        {
            if (incomeClassification == null)
            {
                return;
            }

            // Compared with ==, so only the plain foreigner value forces the trade classification;
            // other forms keep the current value.
            if (legalForms == LegalForms.foreigner)
            {
                ((GcdElement)incomeClassification).Value = "de-gcd_genInfo.company.id.incomeClassification.trade";
                GcdElementsRepository.Instance.SaveOrUpdate(((GcdElement)incomeClassification));
            }
        }

        private static void SetReadOnlyIncomeClassification(BaseTreeNode incomeClassification, LegalForms legalForms)
        {
            if (incomeClassification != null)
            {
                // Locked exactly when the value is forced.
                incomeClassification.ReadOnly = legalForms == LegalForms.foreigner;
            }
        }

        private static void ResetRepositories()
        {
            // Rebuilds all mapping-dependent data. The configuration is reset first, then gaap
            // corrections and reconciliations, then the mapping, correction, reconciliation,
            // statement-of-changes, proof-of-accounts and supplement repositories, and then
            // account values by amount type. Mapping and statement of changes are recalculated
            // last, after every repository has been reset.
            EBalanceConfiguration.Reset();
            GaapElementsRepository.Instance.ResetCorrections();
            GaapElementsRepository.Instance.ResetReconciliations();
            GaapElementsRepository.Instance.SetIsCalculated();
            MappingElementsRepository.Reset();
            CorrectionElementsRepository.Reset();
            ReconciliationElementsRepository.Load();
            StatementOfChangesRepository.Reset();
            SubmitProofOfAccountsRepository.Reset();
            SupplementBalanceRepository.Reset();
            AccountsRepository.Instance.SetAccountValueByAmountType();
            Mapping.CalculateAllElements();
            StatementOfChangesLogic.CalculateAllElements();
        }

        #endregion Private Methods
    }
}
