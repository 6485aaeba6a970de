/*
 * Adds four read-only strings to IReportGaapElement: previous value, reclassification, adjustment
 * and reconciliation comment.
 */
namespace EBalanceData.Interfaces
{
    public interface IReportReconciliationElement : IReportGaapElement
    {
        string PreviousValue { get; }
        string Reclassification { get; }
        string Adjustment { get; }
        string ReconciliationComment { get; }
    }
}
