/*
 * Read-only members a report row exposes: id, display name, value text and indent.
 */
namespace EBalanceData.Interfaces
{
    public interface IReportElement
    {
        string Id { get; }
        string DisplayName { get; }
        string ReportValue { get; }
        int Indent { get; }
    }
}
