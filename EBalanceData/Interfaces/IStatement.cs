/*
 * Loads values from an XElement, exports them as XML, optionally per AccountingType and including
 * tax values, and reports HasValue.
 */
namespace EBalanceData.Interfaces
{
    using System.Xml.Linq;
    using Model.Enums;

    public interface IStatement
    {
        void SetValues(XElement values);
        XElement GetValuesAsXml();
        XElement GetValuesAsXml(AccountingType accountingType);
        XElement GetValuesAsXml(AccountingType accountingType, bool includeTaxValue);
        bool HasValue();
    }
}
