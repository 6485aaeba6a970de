using System.Collections.Generic;

namespace VELSAFEN.Net.Swift
{
    /// <summary>Orders statement lines by their booking date, the earliest first.</summary>
    public class StatementLineComparer : IComparer<BACSwiftStatementLine>
    {
        public int Compare(BACSwiftStatementLine x, BACSwiftStatementLine y)
        {
            return x.EntryDate.CompareTo(y.EntryDate);
        }
    }
}
