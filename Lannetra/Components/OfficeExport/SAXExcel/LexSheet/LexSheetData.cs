/*
 * Collects everything for one sheet export: title, header row, data rows indexed by row number,
 * column settings, freeze, page and sort options. Callers fill it through the public setters.
 * WriteSaxDocument then hands the instance to XLLexsheetSpreadsheet, which reads the internal
 * properties and calls SortRowDataList before writing. SortContent only records the sort settings
 * and they are applied at write time, so setter calls may come in any order before the write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    [Serializable]
    public class LexSheetData : MarshalByRefObject
    {
        /// <summary>
        /// Column numbers to fit to their contents, kept without duplicates; XLLexsheetSpreadsheet
        /// also adds to this same list during export.
        /// </summary>
        readonly List<int> _columnsToAdjustToContents = new List<int>();
        readonly List<ColumnInfo> _columnAttributes = new List<ColumnInfo>();
        int? _frozenRowNumber;
        bool _isHeaderSet;
        uint _headerColumnCount;
        object[] _headerData;
        bool _sortByColumn;
        int _sortColumnIndex;
        bool _sortIgnoreBlanks;
        bool _sortMatchCase;
        bool _sortAscending;
        List<RowData> _rowDataList = new List<RowData>();

        public SpreadsheetTitle Title { get; set; }

        public EnumPageOrientation? PageOrientation { get; set; }

        public string RightFooter { get; set; }

        public string LeftFooter { get; set; }

        public string LeftHeader { get; set; }

        internal bool IsHeaderSet
        {
            get { return _isHeaderSet; }
        }
        internal uint HeaderColumnCount
        {
            get { return _headerColumnCount; }
        }

        internal object[] HeaderData
        {
            get { return _headerData; }
        }

        internal List<ColumnInfo> ColumnAttributes
        {
            get { return _columnAttributes; }
        }

        internal List<RowData> RowDataList
        {
            get { return _rowDataList; }
        }

        internal List<int> ColumnsToAdjustToContents
        {
            get { return _columnsToAdjustToContents; }
        }

        internal int? FrozenRowNumber
        {
            get { return _frozenRowNumber; }
        }

        public void AddColumnAttributes(ColumnInfo columnAttribute)
        {
            // Keeps at most one entry per column number. A later call replaces the earlier one,
            // and the replacement moves to the end of the list.
            _columnAttributes.RemoveAll(e => e.ColumnNumber.Equals(columnAttribute.ColumnNumber));
            _columnAttributes.Add(columnAttribute);
        }

        public void FreezeRow(int rowNumber)
        {
            _frozenRowNumber = rowNumber;
        }

        public void AdjustColumnToContents(int columnNumber)
        {
            if (!_columnsToAdjustToContents.Contains(columnNumber)) _columnsToAdjustToContents.Add(columnNumber);
        }

        /// <summary>
        /// Header values are read by index up to columnCount, so headerData needs at least that
        /// many entries; a negative count makes Convert.ToUInt32 throw OverflowException.
        /// </summary>
        public void SetColumnHeaders(int columnCount, object[] headerData)
        {
            _isHeaderSet = true;
            _headerColumnCount = Convert.ToUInt32(columnCount);
            _headerData = headerData;
        }

        /// <summary>
        /// Row numbers are zero-based list indices and gaps are filled with null; e.g. on an empty
        /// list SetRow(2, …) adds nulls at 0 and 1, then the row at 2. A negative row number throws
        /// from the list indexer.
        /// </summary>
        public void SetRow(int rowNumber, int columnCount, object[] data)
        {
            var rowData = new RowData() { Data = data, ColumnCount = columnCount };
            while (rowNumber > _rowDataList.Count) _rowDataList.Add(null);
            // Replaces any earlier row with the same rowNumber, so other rows keep their positions.
            if (rowNumber == _rowDataList.Count) _rowDataList.Add(rowData);
            else _rowDataList[rowNumber] = rowData;
        }

        public int? PagesWide { get; set; }

        public void WriteSaxDocument(string fileName)
        {
            XLLexsheetSpreadsheet xlGridSpreadsheet = new XLLexsheetSpreadsheet(this);
            xlGridSpreadsheet.WriteSaxDocument(fileName);
        }

        /// <summary>
        /// This method sorts the row list by the column data found in columnindex and ignores the title and header rows.
        /// All other rows are reordered ascending or descending by the values found in that column.
        /// </summary>
        public void SortContent(int columnIndex, bool sortAscending, bool matchCase, bool ignoreBlanks)
        {

            // Only stores the options. SortRowDataList applies them when the sheet is written, so
            // rows set after this call are still sorted.
            _sortByColumn = true;
            _sortColumnIndex = columnIndex;
            _sortAscending = sortAscending;
            _sortMatchCase = matchCase;
            _sortIgnoreBlanks = ignoreBlanks;
        }

        /// <summary>
        /// Called by XLLexsheetSpreadsheet before column widths and cells are produced; without a
        /// prior SortContent the rows keep their SetRow order.
        /// </summary>
        internal void SortRowDataList()
        {
            if (!_sortByColumn)
            {
                return;

            }
            if (_sortAscending)
            {
                // A null gap left by SetRow sorts with a null key; each non-null row's Data must
                // reach _sortColumnIndex.
                _rowDataList = _rowDataList
                    .OrderBy(item => item == null ? null : item.Data[_sortColumnIndex], new RowComparer(_sortMatchCase, _sortIgnoreBlanks))
                    .ToList();
            }
            else
            {
                // LINQ ordering is stable, so rows with equal keys keep their relative order. The
                // list is replaced, so a reference taken earlier from RowDataList does not see the
                // sorted rows.
                _rowDataList = _rowDataList
                    .OrderByDescending(item => item == null ? null : item.Data[_sortColumnIndex], new RowComparer(_sortMatchCase, _sortIgnoreBlanks))
                    .ToList();
            }
        }

    }
}
