/*
 * Keeps GAAP element values in step with the account-to-element mapping, and validates, explains
 * and lists mappings. CreateMapping and RemoveMapping update MappingElementsRepository first, then
 * collect every element touched by the changed accounts. They widen that set by one level of
 * Calculation targets and recalculate it in descending PresentationLevel order. Each recalculation
 * sets Value from booked accounts, a takeover element and weighted TopDownCalculation children,
 * then derives Financial from Value, Correction and the same sources. The mapping-section methods
 * scan the sibling folders of the working folder for saved mapping data. All state lives in the
 * repository and configuration singletons.
 */
using EBalanceData.Repositories;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using EBalanceData;
using EBalanceData.Model.Enums;
using EBalanceData.Common;
using System.IO;
using EBalanceData.Model;
using EBalanceData.Configuration;
using EBalanceData.Resources;

namespace EBalanceBusinessLogic
{
    /// <summary>
    /// Stateless helpers over the repository singletons; the order of calls within each method
    /// matters because later steps read values written by earlier ones.
    /// </summary>
    public static class Mapping
    {
        #region public methods

        /// <summary>
        /// Saves the changed mapping elements and then recalculates every element whose value
        /// depends on them.
        /// </summary>
        public static void CreateMapping(IList<EBalanceData.Model.MappingElement> mappingElements)
        {
            if (mappingElements != null)
            {
                // Saving must happen before recalculation, since the amount calculation reads
                // account assignments back from the repository.
                MappingElementsRepository.Instance.SaveOrUpdate(mappingElements);
            }

            CalculateGaapElementsAfterMappingChanged(mappingElements);
        }

        /// <summary>
        /// Detaches the given accounts from each element's GAAP element, then recalculates the
        /// affected elements so removed amounts disappear from their totals.
        /// </summary>
        public static void RemoveMapping(IList<EBalanceData.Model.MappingElement> mappingElements)
        {
            if (mappingElements != null)
            {
                foreach (EBalanceData.Model.MappingElement mappingElement in mappingElements)
                {
                    // Null entries are skipped here, but the recalculation below reads the
                    // GaapElement of every entry it receives.
                    if (mappingElement != null)
                        MappingElementsRepository.Instance.RemoveAccountsFromMappingElement(mappingElement.GaapElement.Id, mappingElement.Accounts);
                }
            }

            CalculateGaapElementsAfterMappingChanged(mappingElements);
        }


        /// <summary>
        /// Returns the first non-empty message from the per-element overload, so later elements are
        /// not checked once one fails. A null list or an all-valid list yields an empty string.
        /// </summary>
        public static string ValidateMapping(IList<EBalanceData.Model.MappingElement> mappingElements)
        {
            if (mappingElements != null)
            {
                foreach (EBalanceData.Model.MappingElement mappingElement in mappingElements)
                {
                    string errorMessage = ValidateMapping(mappingElement);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return errorMessage;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the mapping hint. 
        /// !!! If more then one element is selected return empty string !!!
        /// </summary>
        /// <param name="mappingElements">The elements.</param>
        /// <returns></returns>
        public static string GetMappingHint(IList<EBalanceData.Model.MappingElement> mappingElements)
        {
            string hint = string.Empty;
            // A hint is produced for exactly one selected element; zero, several or a null list
            // give an empty string.
            if (mappingElements != null && mappingElements.Count == 1)
            {
                hint = GetMappingHint(mappingElements[0]);
            }
            return hint;
        }

        /// <summary>
        /// Determines whether [has available mapping sections].
        /// </summary>
        /// <returns></returns>
        public static bool HasAvailableMappingSections()
        {
            // Follows the same folder scan and filter as GetAvailableMappingSections, but stops at
            // the first folder that contributes a section.
            var list = new List<MappingSection>();
            string workingFolder = FilesManager.GetWorkingFolder();
            var currentDirectory = new DirectoryInfo(workingFolder);
            var amountType = GcdElementsRepository.Instance.GetAmountType();

            // A working folder at a drive root has no parent, so no sections can exist.
            if (currentDirectory.Parent != null)
            {
                foreach (DirectoryInfo directoryInfo in currentDirectory.Parent.GetDirectories())
                {
                    var data = GetAvailableMappingSections(directoryInfo);
                    // The working folder itself is included in the scan, but only its sections
                    // with a different AmountType count, so the current mapping is not offered as
                    // a source for itself.
                    list.AddRange(directoryInfo.FullName != workingFolder ? data : data.Where(m => m.AmountType != amountType));

                    if (list.Count > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the available mapping sections. The mapping files are located in the parent folder of the working folder
        /// </summary>
        /// <returns></returns>
        public static IList<MappingSection> GetAvailableMappingSections()
        {
            // Sections are read from every subfolder of the working folder's parent, one folder
            // per year.
            var list = new List<MappingSection>();
            string workingFolder = FilesManager.GetWorkingFolder();
            var currentDirectory = new DirectoryInfo(workingFolder);
            var amountType = GcdElementsRepository.Instance.GetAmountType();

            if (currentDirectory.Parent != null)
            {
                foreach (DirectoryInfo directoryInfo in currentDirectory.Parent.GetDirectories())
                {
                    var data = GetAvailableMappingSections(directoryInfo);
                    // For the working folder, sections with the current AmountType are dropped;
                    // other folders contribute all their sections.
                    list.AddRange(directoryInfo.FullName != workingFolder ? data : data.Where(m => m.AmountType != amountType));
                }
            }

            // Year is the folder name, so this is a string ordering of folder names.
            return list.OrderBy(e => e.Year).ToList();
        }

        /// <summary>
        /// Builds one MappingSection for each EBalanceMapping element in the folder's mapping file.
        /// All three files must load, otherwise the folder yields an empty list.
        /// </summary>
        private static IEnumerable<MappingSection> GetAvailableMappingSections(DirectoryInfo directoryInfo)
        {
            var list = new List<MappingSection>();

            string userConfigurationFiles = Path.Combine(directoryInfo.FullName, "UserConfiguration.xml");
            string mappingFilePath = Path.Combine(directoryInfo.FullName, "EBalanceMappingTemp.xml");
            string reportingFilePath = Path.Combine(directoryInfo.FullName, "EBalanceReportTemp.xml");

            XDocument userConfiguration = FilesManager.GetXmlData(userConfigurationFiles, false);
            XDocument mappingXml = FilesManager.GetXmlData(mappingFilePath, false);
            XDocument reportData = FilesManager.GetXmlData(reportingFilePath, true);

            if (userConfiguration != null && mappingXml != null && reportData != null)
            {
                XElement taxonomyVersionElement = userConfiguration.Descendants("TaxonomyVersion").FirstOrDefault();
                // Without a TaxonomyVersion entry in the folder's user configuration, the version
                // defaults to "5.1".
                string taxonomyVersion = taxonomyVersionElement != null ? taxonomyVersionElement.Value : "5.1";

                IEnumerable<XElement> mappingElements = mappingXml.Descendants("EBalanceMapping");
                // Finds the report value whose Id names the special accounting standard; its Value
                // attribute is turned into the Industries setting for every section from this
                // folder.
                XElement specialAccountingStagard = reportData.Descendants("Value").FirstOrDefault(e =>
                {
                    var attr = e.Attribute("Id");
                    return attr != null && attr.Value == "de-gcd_genInfo.report.id.specialAccountingStandard";
                });

                // NoIndustry remains when the report holds no such value.
                Industries industries = Industries.NoIndustry;
                if (specialAccountingStagard != null)
                {
                    industries = GcdElementsRepository.Instance.GetIndustries(XmlHelper.GetAttributeValue(specialAccountingStagard, "Value"));
                }

                foreach (XElement mappingElement in mappingElements)
                {
                    // Name comes from the current BasicData.CompanyName rather than from the
                    // scanned folder, and Year is the folder's own name.
                    list.Add(new MappingSection()
                    {
                        Name = BasicData.CompanyName,
                        MappingDataFileName = Path.Combine(directoryInfo.FullName, "EBalanceMappingTemp.xml"),
                        Version = taxonomyVersion,
                        Year = directoryInfo.Name,
                        Industries = industries,
                        AmountType = (AmountType)XmlHelper.GetAttributeValueAsEnum<AmountType>(mappingElement, "AmountType")
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Calculates all elements.
        /// </summary>
        public static void CalculateAllElements()
        {
            // Values are cleared first so that elements which are no longer reported keep no stale
            // amounts.
            GaapElementsRepository.Instance.ResetAllValues();

            // It is necessary for resetting the values and reconciliation of balance elements.
            CorrectionElementsRepository.Instance.Init();

            // These settings decide, together with the element, whether IsReportedElement lets an
            // element be calculated.
            LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
            Industries industries = GcdElementsRepository.Instance.GetIndustries();
            SectionType availableSectionType = GcdElementsRepository.Instance.GetAvailableSections();
            AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

            // Only the gaap elements located in the balance or income statement can be reported.
            // Reporting calculation occurs only to the gaap elements that are defined in balance or income staitment.
            IEnumerable<EBalanceData.Model.GaapElement> gaapElements = GaapElementsRepository.Instance.GetPresentationGaapElements().OrderByDescending(e => e.PresentationLevel);

            // Elements are visited from the highest PresentationLevel down. A parent reads its
            // TopDownCalculation children's fresh values only if those children have a higher
            // level and were visited earlier.
            foreach (EBalanceData.Model.GaapElement gaapElement in gaapElements)
            {
                if (GaapElementsRepository.Instance.IsReportedElement(gaapElement, legalForms, availableSectionType, accountingType, industries))
                {
                    // Value must be computed before the financial value, which is derived from it.
                    CalculateGaapValue(gaapElement);
                    CalculateGaapFinancialValue(gaapElement);
                }
            }
        }

        /// <summary>
        /// Calculates the gaap value of the select gaap element.
        /// </summary>
        /// <param name="gaapElement">The gaap element.</param>
        public static void CalculateElement(EBalanceData.Model.GaapElement gaapElement)
        {
            // A null element is ignored rather than raising an error.
            if (gaapElement == null)
                return;

            // Recalculates the element and the elements its Calculation entries add it to.
            CalculateGaapElements(GetGaapElementsToUpdateCalculation(gaapElement));
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Gets the mapping hint of a single mapping element.
        /// </summary>
        /// <param name="mappingElement">The element.</param>
        /// <returns></returns>
        private static string GetMappingHint(EBalanceData.Model.MappingElement mappingElement)
        {
            // Each part of the hint is joined with "<br/>", so the result is meant for HTML
            // display.
            string hint = string.Empty;

            if (mappingElement != null)
            {
                GaapElement repositoryGaapElement = GaapElementsRepository.Instance.GetGaapElementById(mappingElement.GaapElement.Id);
                if (repositoryGaapElement != null)
                {
                    foreach (EBalanceData.Model.Account account in mappingElement.Accounts)
                    {
                        // An account contributes a hint only if every element it is mapped to
                        // shares this element's Mapping. Each such account overwrites the hint, so
                        // the last matching account decides the text.
                        if (MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account).All(g => g.Mapping == repositoryGaapElement.Mapping))
                        {
                            // The configuration returns element names without the "de-gaap-ci_"
                            // prefix, which is added back below to look them up.
                            IList<string> correspondingGaapElements = EBalanceConfiguration.Instance.GetHint(repositoryGaapElement.Id, repositoryGaapElement.MappingName);
                            if (correspondingGaapElements.Count == 1)
                            {
                                GaapElement gaapParent = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_" + correspondingGaapElements[0]);
                                hint = string.Format(CultureInfo.CurrentCulture, Resource.Hint_one_coresponding, repositoryGaapElement.MappingName, repositoryGaapElement.Name, gaapParent.MappingName, gaapParent.Name);
                            }
                            else if (correspondingGaapElements.Count > 1)
                            {
                                GaapElement gaapParent = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_" + correspondingGaapElements[0]);
                                // With several corresponding elements, only the first one's
                                // MappingName is named in the message.
                                hint = string.Format(CultureInfo.CurrentCulture, Resource.Hint_more_corespondings, repositoryGaapElement.MappingName, repositoryGaapElement.Name, gaapParent.MappingName);
                            }
                        }
                    }

                    //Summenfeld
                    if (repositoryGaapElement.FiscalReference != null && repositoryGaapElement.FiscalReference.FiscalRequirementType == FiscalRequirementType.CalculationElement)
                    {
                        // A calculation element gets an extra notice, appended after any hint
                        // already built.
                        if (string.IsNullOrEmpty(hint))
                        {
                            hint = string.Format(CultureInfo.CurrentCulture, Resource.Hint_mapping_summenmussfeld, repositoryGaapElement.Name);
                        }
                        else
                        {
                            hint = hint + "<br/>" + string.Format(CultureInfo.CurrentCulture, Resource.Hint_mapping_summenmussfeld, repositoryGaapElement.Name);
                        }

                    }

                    // Applies only to elements without their own calculation. It flags any account
                    // none of whose mapped elements has a calculation.
                    if (!repositoryGaapElement.HasCalculation)
                    {
                        bool error = false;
                        foreach (EBalanceData.Model.Account account in mappingElement.Accounts)
                        {
                            error |= !MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account).Any(e => e.HasCalculation);
                        }

                        if (error)
                        {
                            if (string.IsNullOrEmpty(hint))
                            {
                                // The wording depends on whether one or more accounts are mapped.
                                hint = string.Format(CultureInfo.CurrentCulture, mappingElement.Accounts.Count > 1 ? Resource.Hint_mapping_no_calculated_position_more_accounts : Resource.Hint_mapping_no_calculated_position, repositoryGaapElement.Name);
                            }
                            else
                            {
                                hint = hint + "<br/>" + string.Format(CultureInfo.CurrentCulture, mappingElement.Accounts.Count > 1 ? Resource.Hint_mapping_no_calculated_position_more_accounts : Resource.Hint_mapping_no_calculated_position, repositoryGaapElement.Name);
                            }
                        }
                    }
                }
            }
            return hint;
        }

        private static string ValidateMapping(EBalanceData.Model.MappingElement mappingElement)
        {
            if (mappingElement != null)
            {
                // A missing GaapElement is looked up with an empty id, which leaves
                // repositoryGaapElement null when no element has that id, so the mapping then
                // counts as valid.
                GaapElement repositoryGaapElement = GaapElementsRepository.Instance.GetGaapElementById(mappingElement.GaapElement != null ? mappingElement.GaapElement.Id : "");

                if (repositoryGaapElement != null)
                {
                    // Takeover elements Form GAAP
                    if (repositoryGaapElement.IsTakeoverElement)
                    {
                        // The message for a closing balance names the element whose value this one
                        // takes over, or an empty name if that element is not found.
                        string takeoverId = EBalanceConfiguration.Instance.GetTakeoverElement(repositoryGaapElement.Id);
                        GaapElement takeoverGaapElement = GaapElementsRepository.Instance.GetGaapElementById(takeoverId);

                        if (GcdElementsRepository.Instance.GetStatementType() == StatementType.ClosingBalance)
                        {
                            return string.Format(CultureInfo.CurrentCulture, Resource.Hint_mapping_takeover_closing_balance, repositoryGaapElement.DisplayName, takeoverGaapElement != null ? takeoverGaapElement.FullName : "");
                        }

                        // For statement types other than closing and opening balance, a takeover
                        // element passes validation.
                        if (GcdElementsRepository.Instance.GetStatementType() == StatementType.OpeningBalance)
                        {
                            return string.Format(CultureInfo.CurrentCulture, Resource.Hint_mapping_takeover_opening_balance, repositoryGaapElement.DisplayName);
                        }
                    }
                    else
                    {
                        LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
                        // Each account is checked against the element under the current legal
                        // forms; the first non-empty message is returned.
                        foreach (EBalanceData.Model.Account account in mappingElement.Accounts)
                        {
                            string result = MappingElementsRepository.Instance.ValidateMapping(account, repositoryGaapElement, legalForms);
                            if (!string.IsNullOrEmpty(result))
                            {
                                return result;
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Calculates the gaap elements.
        /// </summary>
        /// <param name="gaapElements">The gaap elements.</param>
        private static void CalculateGaapElements(IEnumerable<EBalanceData.Model.GaapElement> gaapElements)
        {
            // For each element, Value is set before Financial because the financial calculation
            // starts from Value. The caller's ordering by PresentationLevel is kept.
            foreach (EBalanceData.Model.GaapElement gaapElement in gaapElements)
            {
                CalculateGaapValue(gaapElement);
                CalculateGaapFinancialValue(gaapElement);
            }
        }

        /// <summary>
        /// Calculates the gaap elements after mapping changed.
        /// </summary>
        /// <param name="mappingElements">The mapping elements.</param>
        private static void CalculateGaapElementsAfterMappingChanged(IEnumerable<EBalanceData.Model.MappingElement> mappingElements)
        {
            // Directly affected elements are widened by their calculation targets, duplicates
            // dropped, and everything is recalculated in one level-ordered pass.
            IEnumerable<EBalanceData.Model.GaapElement> gaapElementsToUpdate = GetGaapElementsToUpdateAfterMappingChanged(mappingElements);

            List<EBalanceData.Model.GaapElement> gaapElementsToCalculate = new List<EBalanceData.Model.GaapElement>();

            foreach (EBalanceData.Model.GaapElement gaapElement in gaapElementsToUpdate)
            {
                // Contains drops elements that an earlier element's expansion already added, so
                // each one is calculated once.
                gaapElementsToCalculate.AddRange(GetGaapElementsToUpdateCalculation(gaapElement).Where(e => !gaapElementsToCalculate.Contains(e)));
            }

            CalculateGaapElements(gaapElementsToCalculate.OrderByDescending(e => e.PresentationLevel).ToList());
        }

        /// <summary>
        /// Gets the gaap elements to update after mapping changed.
        /// </summary>
        /// <param name="mappingElements">The mapping elements.</param>
        /// <returns></returns>
        private static IEnumerable<EBalanceData.Model.GaapElement> GetGaapElementsToUpdateAfterMappingChanged(IEnumerable<EBalanceData.Model.MappingElement> mappingElements)
        {
            // Collects the element each mapping points to plus every element any of its accounts
            // is mapped to. An account mapped to several elements changes the amounts of all of
            // them.
            List<EBalanceData.Model.GaapElement> gaapElementsToUpdate = new List<EBalanceData.Model.GaapElement>();

            foreach (EBalanceData.Model.MappingElement mappingElement in mappingElements)
            {
                EBalanceData.Model.GaapElement repositoryGaapElement = GaapElementsRepository.Instance.GetGaapElementById(mappingElement.GaapElement.Id);
                if (!gaapElementsToUpdate.Contains(repositoryGaapElement))
                {
                    gaapElementsToUpdate.Add(repositoryGaapElement);
                }

                foreach (EBalanceData.Model.Account account in mappingElement.Accounts)
                {
                    // Only elements not yet in the list are added.
                    gaapElementsToUpdate.AddRange(MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account).Where(e => !gaapElementsToUpdate.Contains(e)));
                }
            }

            return gaapElementsToUpdate.OrderByDescending(e => e.PresentationLevel).ToList();
        }

        /// <summary>
        /// Gets the gaap elements that must to recalculated.
        /// </summary>
        /// <param name="gaapElement">The gaap element which value is the base in calculation.</param>
        /// <returns></returns>
        private static IEnumerable<EBalanceData.Model.GaapElement> GetGaapElementsToUpdateCalculation(EBalanceData.Model.GaapElement gaapElement)
        {
            // Expansion is one level deep: the element plus the targets of its own Calculation
            // entries, not their targets in turn.
            List<EBalanceData.Model.GaapElement> gaapElementsToUpdate = new List<EBalanceData.Model.GaapElement>() { gaapElement };
            // Targets already in the list, such as the element itself, are skipped.
            gaapElementsToUpdate.AddRange(gaapElement.Calculation.Where(addToElement => !gaapElementsToUpdate.Contains(addToElement.GaapElement)).Select(e => e.GaapElement));
            return gaapElementsToUpdate.OrderByDescending(e => e.PresentationLevel).ToList();
        }

        /// <summary>
        /// Calculates the gaap value.
        /// </summary>
        private static void CalculateGaapValue(EBalanceData.Model.GaapElement gaapElement)
        {
            // Value is built from three sources in turn: booked accounts mapped to the element, a
            // configured takeover element, and weighted TopDownCalculation children. It stays null
            // until one of them gives a non-null amount.
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            decimal? amount = null;
            // Unbooked accounts never contribute.
            foreach (EBalanceData.Model.Account account in MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(gaapElement).Where(a => a.Booked))
            {
                // Amounts.GetAmount receives every element the account is mapped to along with
                // this element's Mapping, so an account spread over several elements can yield a
                // different share for each.
                decimal? accountValue = Amounts.GetAmount(account, MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account), amountType, gaapElement.Mapping);
                // A configured factor scales each account amount; with amounts 100 and -30 and
                // factor -1 the element gets -70.
                accountValue *= (decimal)EBalanceData.Configuration.EBalanceConfiguration.Instance.GetAdjustmentForTaxonomyElement(gaapElement.Id);

                // A null account amount is skipped once a total exists; before that, amount simply
                // takes the account's value, which may also be null.
                if (amount == null)
                {
                    amount = accountValue;
                }
                else if (accountValue != null)
                {
                    amount += accountValue;
                }
            }

            // Add amount from the takeover element - If the takeover element for Mapping is not equal with the balance element with mapping "false"
            string takeoverId = EBalanceConfiguration.Instance.GetTakeoverElement(gaapElement.Id);
            var repositoryGaapElement = GaapElementsRepository.Instance.GetGaapElementById(takeoverId);
            // The takeover element's current Value is added as is, so it should already be
            // calculated for the result to be current.
            if (repositoryGaapElement != null)
            {
                if (amount == null)
                {
                    amount = (decimal?)repositoryGaapElement.Value;
                }
                else
                {
                    amount = ((repositoryGaapElement.Value != null) ? amount + ((decimal?)repositoryGaapElement.Value) : amount);
                }
            }

            // Each child with a value adds Value times ArcWeight: children of 200 with weight 1
            // and 50 with weight -1 add 150.
            foreach (AddToElement childElement in gaapElement.TopDownCalculation)
            {
                if (childElement.GaapElement.Value != null)
                {
                    if (amount == null)
                    {
                        amount = ((decimal?)childElement.GaapElement.Value) * childElement.ArcWeight;
                    }
                    else
                    {
                        amount = ((childElement.GaapElement.Value != null) ? amount + ((decimal?)childElement.GaapElement.Value) * childElement.ArcWeight : amount);
                    }
                }
            }
            
            // A result of null means no source supplied any amount, which is distinct from zero.
            gaapElement.Value = amount;
        }

        private static void CalculateGaapFinancialValue(EBalanceData.Model.GaapElement gaapElement)
        {
            // Kalkulierte Feld
            if (gaapElement.Value == null)
            {
                // Without a Value, Financial is just the Correction, null if that is also null.
                gaapElement.Financial = gaapElement.Correction;
            }
            else
            {
                if (gaapElement.Correction != null)
                {
                    // For example, Value 100 and Correction -10 give Financial 90.
                    gaapElement.Financial = ((decimal?)gaapElement.Value) + gaapElement.Correction;
                }
                else
                {
                    gaapElement.Financial = (decimal?)gaapElement.Value;
                }
            }

            // Takeover and child corrections are added after the element's own Financial is set,
            // and reconciliation runs last on the final figures.
            AddFinancialValueFromTakeoverElement(gaapElement);
            AddFinancialValueFromChildrenElement(gaapElement);

            gaapElement.CalculateReconciliation();
        }

        /// <summary>
        /// Adds only the correction part (Financial minus Value) of the takeover element, since its
        /// Value is already inside this element's Value through CalculateGaapValue.
        /// </summary>
        private static void AddFinancialValueFromTakeoverElement(EBalanceData.Model.GaapElement gaapElement)
        {
            string takeoverId = EBalanceConfiguration.Instance.GetTakeoverElement(gaapElement.Id);

            var baseGaapElement = GaapElementsRepository.Instance.GetGaapElementById(takeoverId);

            if (baseGaapElement != null)
            {
                if (gaapElement.Financial == null)
                {
                    // With no own Financial, the takeover element's full Financial is copied,
                    // including its Value.
                    gaapElement.Financial = baseGaapElement.Financial;
                }
                else if (baseGaapElement.Financial != null)
                {
                    // For example, own Financial 120 and takeover Value 40, Financial 50 give 130.
                    // A takeover element without Value adds its whole Financial.
                    gaapElement.Financial = gaapElement.Financial + (baseGaapElement.Value != null ? baseGaapElement.Financial - ((decimal?)baseGaapElement.Value) : baseGaapElement.Financial);
                }
            }
        }

        private static void AddFinancialValueFromChildrenElement(EBalanceData.Model.GaapElement gaapElement)
        {
            // If the financial value is NOT CALCULATED it is not calculated by using the calculations defined in taxonomy file but based on mapping 
            // For example the Fussnummer_Fremdkapital (Nr_Fremdkapital) will be calculated as all the elements are mapped directly to it
            if (gaapElement.IsCalculated)
            {
                // Sums each child's weighted difference between Financial and Value, since the
                // children's Value is already in this element's Value via CalculateGaapValue.
                decimal? amount = null;
                foreach (AddToElement addToElement in gaapElement.TopDownCalculation)
                {
                    if (addToElement.GaapElement.Financial != null)
                    {
                        if (amount == null)
                        {
                            // A child with Value 200, Financial 230 and weight 1 adds 30; a child
                            // with no Value, Financial 15 and weight -1 adds -15. Children with no
                            // Financial are skipped.
                            amount = addToElement.GaapElement.Value == null ? addToElement.GaapElement.Financial * addToElement.ArcWeight : (addToElement.GaapElement.Financial - ((decimal?)addToElement.GaapElement.Value)) * addToElement.ArcWeight;
                        }
                        else
                        {
                            amount += addToElement.GaapElement.Value == null ? addToElement.GaapElement.Financial * addToElement.ArcWeight : (addToElement.GaapElement.Financial - ((decimal?)addToElement.GaapElement.Value)) * addToElement.ArcWeight;
                        }
                    }
                }

                // If either side is null the other is used alone; both null leaves Financial null.
                gaapElement.Financial = ((gaapElement.Financial != null) ? (amount != null ? gaapElement.Financial + amount : gaapElement.Financial) : amount);
            }
        }

        #endregion private methods
    }
}
