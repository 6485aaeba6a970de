/*
 * Schedule contract that names its StatementOfChangesType and dimension id. Values arrive as XML
 * or as two-level string-keyed dictionaries of numbers and texts. The other members fill display
 * values, export XML optionally filtered by AccountingType, reset, and copy from another schedule.
 */
namespace EBalanceData.Interfaces
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Model;
    using Model.Enums;

    public interface IStatementOfChanges
    {
        AccountingType AccountingFilter { get; set; }
        StatementOfChangesType StatementOfChangesType { get; }
        string GetDimensionId();
        void SetValues(XElement columnsValues);
        void SetValues(Dictionary<string, Dictionary<string, decimal?>> values);
        void SetTextValues(Dictionary<string, Dictionary<string, string>> textValues);
        void SetDisplayValues();
        XElement GetValuesAsXml();
        XElement GetValuesAsXml(AccountingType accountingType);
        void ResetStatementOfChanges();
        void CopyFrom(IStatementOfChanges statementOfChanges);
    }
}
