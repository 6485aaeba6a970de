/*
 * Subscribes to property changes on the GAAP elements of a repository and reacts in two ways.
 * Changes to Financial or ReconciliationBalance recompute the takeover elements configured for the
 * changed element. While CollectElementsChanged is on, changes to a fixed set of properties record
 * the element, its takeover targets and their calculation inputs in ElementsChanged, each only
 * once. Start must run before anything is observed. Each call to Start adds another handler to
 * every element, so a second call makes each change handled twice.
 */
using EBalanceData.Configuration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EBalanceBusinessLogic
{
    public static class GaapRepositoryObserver
    {
        private static bool _collectElementsChanged = false;
        /// <summary>
        /// Null until CollectElementsChanged is first assigned.
        /// </summary>
        public static IList<BaseTreeNode> ElementsChanged { get; private set; }
                
        public static bool CollectElementsChanged
        {
            get { return _collectElementsChanged; }
            // Any assignment, true or false, replaces the list with an empty one, so switching
            // collection off also drops what was gathered.
            set
            {
                _collectElementsChanged = value;
                ElementsChanged = new List<BaseTreeNode>();
            }
        }
               
        /// <summary>
        /// A null repository is ignored. Only the elements returned at this moment are subscribed.
        /// </summary>
        public static void Start(GaapElementsRepository repository)
        {
            if (repository != null)
            {
                foreach (GaapElement g in repository.GetAllGaapElements())
                {
                    g.PropertyChanged += OnPropertyChanged;
                }
            }
        }
        
        private static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast holds because Start only subscribes GaapElement instances.
            GaapElement gaapElement = (GaapElement)sender;
            
            // Recalculation runs before the collection step below, which lists these two names as
            // well.
            if (e.PropertyName == "Financial" || e.PropertyName == "ReconciliationBalance")
            {
                UpdateTakeoverElements(gaapElement);
            }

            if (e.PropertyName == "Value" || e.PropertyName == "Financial" || e.PropertyName == "Comment" || e.PropertyName == "CorrectionElement" || e.PropertyName == "ReconciliationElement"
                || e.PropertyName == "ReconciliationPreviousValue" || e.PropertyName == "ReconciliationAdjustment" || e.PropertyName == "ReconciliationReclassification"
                || e.PropertyName == "ReconciliationBalance" || e.PropertyName == "StatementOfChanges" || e.PropertyName == "SubmitProofOfAccounts")
            {
                if (CollectElementsChanged)
                {
                    if (!ElementsChanged.Contains(gaapElement))
                    {
                        ElementsChanged.Add(gaapElement);
                    }
                    // Adds each element that takes over from this one, plus the elements in its
                    // Calculation. A takeover element already in the list is skipped together with
                    // its calculation inputs.
                    foreach (string t in EBalanceConfiguration.Instance.GetTakeoverElementToElements(gaapElement.Id))
                    {
                        GaapElement takeoverElement = GaapElementsRepository.Instance.GetGaapElementById(t);
                        if (takeoverElement != null && !ElementsChanged.Contains(takeoverElement))
                        {
                            ElementsChanged.Add(takeoverElement);
                            foreach (AddToElement ate in takeoverElement.Calculation)
                            {
                                if (!ElementsChanged.Contains(ate.GaapElement))
                                {
                                    ElementsChanged.Add(ate.GaapElement);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates every takeover target configured for the element, along with the target's
        /// reconciliation.
        /// </summary>
        private static void UpdateTakeoverElements(GaapElement gaapElement)
        {
            if (EBalanceConfiguration.Instance.TakeoverToGaapElements.ContainsKey(gaapElement.Id))
            {
                // These settings are read once per call and shared by every target in the loop.
                LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
                Industries industries = GcdElementsRepository.Instance.GetIndustries();
                SectionType availableSections = GcdElementsRepository.Instance.GetAvailableSections();
                AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
                foreach (TakeoverElement te in EBalanceConfiguration.Instance.TakeoverToGaapElements[gaapElement.Id])
                {
                    bool checkNotTakeoverFor = true;
                    // A target is excluded as soon as any entry matches: the named GCD element
                    // exists and its value, as a string, equals the entry's value.
                    foreach (KeyValuePair<string,string> nt in te.NotTakeoverFor)
                    {
                        GcdElement gcdElement = GcdElementsRepository.Instance.GetGcdElement(nt.Key, "");
                        if (gcdElement != null && gcdElement.Value.ToString() == nt.Value)
                        {
                            checkNotTakeoverFor = false;
                            break;
                        }
                    }

                    // The current legal form must also be in the target's list, and the target
                    // must be a reported element.
                    if (checkNotTakeoverFor && te.LegalForms.Any(l => l == legalForms))
                    {
                        GaapElement takeoverElement = GaapElementsRepository.Instance.GetGaapElementById(te.Id);
                        if (GaapElementsRepository.Instance.IsReportedElement(takeoverElement, legalForms, availableSections, accountingType, industries))
                        {
                            Mapping.CalculateElement(takeoverElement);
                            takeoverElement.CalculateReconciliation();
                            // After the target itself, its calculation inputs are recalculated
                            // from the highest PresentationLevel down.
                            foreach (AddToElement ateTakeoverElement in takeoverElement.Calculation.OrderByDescending(a => a.GaapElement.PresentationLevel))
                            {
                                Mapping.CalculateElement(ateTakeoverElement.GaapElement);
                                ateTakeoverElement.GaapElement.CalculateReconciliation();
                            }
                        }
                    }
                }
            }
        }
    }
}
