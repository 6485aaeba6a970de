namespace EBalanceData.Utils
{
    using System;
    using System.Collections.Generic;
    using Interfaces;
    using Model;
    using Model.Enums;

    /// <summary>
    /// Defines gaap utils.
    /// </summary>
    public static class GaapUtils
    {
        /// <summary>
        /// Filters out the gaap elements by LegalForm.
        /// </summary>
        /// <param name="elements">The gaap element list to filter.</param>
        /// <param name="legalForm">The business year key referenced LegalForm.</param>
        public static void FilterElementsByLegalForm(IList<BaseTreeNode> elements, LegalForms legalForm)
        {
            if (elements != null)
            {
                // The loop runs backwards so that removing an entry does not shift the indexes
                // still to be visited.
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    // Children are filtered first, so a parent is judged on what is left below it
                    // after filtering.
                    FilterElementsByLegalForm(elements[i].children, legalForm);
                    // A node is removed only when it is a leaf and shares no legal form flag with
                    // the given value; a parent with any remaining child is kept.
                    if (elements[i].children.Count == 0 && (elements[i].FiscalReference.LegalForms & legalForm) == 0)
                    {
                        elements.Remove(elements[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Filters out the gaap elements by Industry.
        /// </summary>
        /// <param name="elements">The gaap element list to filter.</param>
        /// <param name="industries">The business year referenced industries.</param>
        public static void FilterElementsByIndustry(IList<BaseTreeNode> elements, Industries industries)
        {
            if (elements != null)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    FilterElementsByIndustry(elements[i].children, industries);

                    // Unlike the other filters, a node here is removed even if it still has
                    // children. Industry-specific nodes are dropped when none of their flags
                    // match, and general nodes are dropped when any flag matches.
                    if ((elements[i].FiscalReference.IsIndustry && (elements[i].FiscalReference.Industries & industries) == 0)
                        || (!elements[i].FiscalReference.IsIndustry && (elements[i].FiscalReference.Industries & industries) > 0))
                    {
                        elements.Remove(elements[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Filters out the gaap element by OperatingResultTypes.
        /// </summary>
        /// <param name="elements">The gaap element list to filter.</param>
        /// <param name="operatingResults">The business year referenced operating results.</param>
        public static void FilterElementsByOperatingResultType(IList<BaseTreeNode> elements, IList<OperatingResultType> operatingResults)
        {
            // A null or empty list of result types disables this filter rather than removing
            // everything.
            if (elements != null && operatingResults != null && operatingResults.Count > 0)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    FilterElementsByOperatingResultType(elements[i].children, operatingResults);
                    if (elements[i].children.Count == 0 && !operatingResults.Contains(elements[i].FiscalReference.OperatingResultType))
                    {
                        elements.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Filters out the gaap element by ElementType.
        /// </summary>
        /// <param name="elements">The gaap element list to filter.</param>
        /// <param name="elementTypes">The element types to filter for.</param>
        public static void FilterElementsByElementType(IList<BaseTreeNode> elements, IList<ElementType> elementTypes)
        {
            // A null or empty list of element types leaves the tree unchanged.
            if (elements != null && elementTypes != null && elementTypes.Count > 0)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    FilterElementsByElementType(elements[i].children, elementTypes);
                    if (elements[i].children.Count == 0 && !elementTypes.Contains(elements[i].ElementType))
                    {
                        elements.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Filters out the gaap element by AccountingType.
        /// </summary>
        /// <param name="elements">The gaap element list to filter.</param>
        /// <param name="notPermittedFor">The account type that is not permitted for the elements.</param>
        public static void FilterElementsByAccountingType(IList<BaseTreeNode> elements, IList<AccountingType> notPermittedFor)
        {
            // Leaf nodes whose NotPermittedFor value appears in the list are removed; a null or
            // empty list leaves the tree unchanged.
            if (elements != null && notPermittedFor != null && notPermittedFor.Count > 0)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    FilterElementsByAccountingType(elements[i].children, notPermittedFor);
                    if (elements[i].children.Count == 0 && notPermittedFor.Contains(elements[i].FiscalReference.NotPermittedFor))
                    {
                        elements.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Filters all left elements.
        /// </summary>
        /// <param name="elements">The list to filter.</param>
        /// <param name="taxonomyFilters">The filter mode.</param>
        public static void FilterElements(IList<BaseTreeNode> elements, TaxonomyFilterTypes taxonomyFilters)
        {
            // Every node is cast to IReportGaapElement, so the tree must hold only such elements
            // when a filter mode other than None is used.
            if (elements != null && taxonomyFilters != TaxonomyFilterTypes.None)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    FilterElements(elements[i].children, taxonomyFilters);

                    IReportGaapElement item = (IReportGaapElement)elements[i];

                    if (taxonomyFilters == TaxonomyFilterTypes.Value)
                    {
                        // The Value mode further requires the nodes to be GaapElement instances.
                        if (elements[i].children.Count == 0 && !((GaapElement)item).HasValue)
                        {
                            elements.RemoveAt(i);
                        }
                    }
                    else if (taxonomyFilters == TaxonomyFilterTypes.Reconciliation)
                    {
                        if (elements[i].children.Count == 0 && string.IsNullOrEmpty(item.ReportValue))
                        {
                            elements.RemoveAt(i);
                        }
                    }
                    else if (taxonomyFilters == TaxonomyFilterTypes.AccountingType)
                    {
                        // In AccountingType mode, leaves with no accounting restriction are the
                        // ones removed, so only restricted positions remain.
                        if (elements[i].children.Count == 0 && elements[i].FiscalReference.NotPermittedFor == AccountingType.None)
                        {
                            elements.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters all position elements that are not useful for the reconciliation.
        /// </summary>
        /// <param name="elements">The list to filter.</param>
        /// <param name="reconciliationElement">The element to filter against.</param>
        /// <param name="reconciliationType">Determines if the filter is using the sign or not.</param>
        public static void FilterElementsReconciliationAgainstPosition(IList<BaseTreeNode> elements, GaapElement reconciliationElement, ReconciliationType reconciliationType)
        {
            if (elements != null && reconciliationElement != null)
            {
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    // Every node must be a GaapElement, or the cast throws.
                    GaapElement gaapElement = (GaapElement)elements[i];

                    FilterElementsReconciliationAgainstPosition(gaapElement.children, reconciliationElement, reconciliationType);

                    // A node is removed if it is a leaf without a calculation, is a takeover
                    // element, or is the reconciliation element itself. Takeover nodes and the
                    // reconciliation element are removed even when they still have children.
                    if ((gaapElement.children.Count == 0 && !gaapElement.HasCalculation) || gaapElement.IsTakeoverElement || gaapElement.Id == reconciliationElement.Id
                        || (reconciliationType == ReconciliationType.IncomeStatement && !string.IsNullOrEmpty(gaapElement.Mapping) && ((reconciliationElement.Mapping == "G" && gaapElement.Mapping != "G")
                        || (reconciliationElement.Mapping != "G" && gaapElement.Mapping == "G"))))
                    {
                        elements.RemoveAt(i);
                    }
                }
            }
        }
    }
}
