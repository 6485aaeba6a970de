/*
 * Recomputes statement-of-changes elements from their child elements. CalculateAllElements fetches
 * the elements for the current statement-of-changes type and passes each one, by descending
 * presentation level, to CalculateStatementOfChangesElements. That method sums each child's
 * weighted StatementOfChangesValue properties into the parent, then refreshes the parent's display
 * values.
 */
namespace EBalanceBusinessLogic
{
    using EBalanceData.Common;
    using EBalanceData.Interfaces;
    using EBalanceData.Model;
    using EBalanceData.Repositories;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static class StatementOfChangesLogic
    {
        public static void CalculateAllElements()
        {
            //first we sort the elements by presentation level to be sure that we calculate the "highest" element first.
            foreach (var element in StatementOfChangesRepository.Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType()).Cast<BaseTreeNode>().OrderByDescending(e => e.PresentationLevel))
            {
                // Each element must be both a GaapElement and an IStatementOfChanges, or these
                // casts throw.
                CalculateStatementOfChangesElements((GaapElement)((IStatementOfChanges)element));
            }
        }

        public static void CalculateStatementOfChangesElements(GaapElement statementOfChanges)
        {
            if (statementOfChanges != null)
            {
                Dictionary<string, StatementOfChangesValue> values = new Dictionary<string, StatementOfChangesValue>();

                foreach (var e in statementOfChanges.TopDownCalculation)
                {
                    foreach (var prop in e.GaapElement.GetProperties<StatementOfChangesValue>())
                    {
                        if (values.ContainsKey(prop.Name))
                        {
                            // For example, children weighted 1 and -1 with values 100 and 30 leave
                            // 70 under that property name.
                            values[prop.Name] += e.ArcWeight * e.GaapElement.GetPropertyValue<StatementOfChangesValue>(prop.Name);
                        }
                        else
                        {
                            values[prop.Name] = e.ArcWeight * e.GaapElement.GetPropertyValue<StatementOfChangesValue>(prop.Name);
                        }
                    }

                    foreach (var kvp in values)
                    {
                        // This runs after every child, so once the outer loop ends the parent
                        // holds the totals over all its children.
                        statementOfChanges.SetPropertyValue(kvp.Key, kvp.Value);
                    }
                }

                ((IStatementOfChanges)statementOfChanges).SetDisplayValues();
            }
        }
    }
}
