/*
 * Adds a single read-only Comment string to IReportElement.
 */
namespace EBalanceData.Interfaces
{
    public interface IReportGaapElement : IReportElement
    {
        string Comment { get; }
    }
}
