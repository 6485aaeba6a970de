/*
 * Wraps a grid data provider so its cells can be read in blocks of up to twenty rows with one
 * call. The class derives from MarshalByRefObject and is handed to a writer in another application
 * domain, so each call crosses that boundary. Column and row counts are captured once at
 * construction and bound every block read, while the interface members forward each call to the
 * wrapped provider. Cell values whose type is not serializable are turned into invariant-culture
 * strings so they can be copied across.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Lannetra.Components.OfficeExport.Excel;

namespace Lannetra.Components.OfficeExport
{
    internal class CachedGridDataProvider : MarshalByRefObject, ICachedGridDataProvider, IGridDataProvider
    {
        readonly IGridDataProvider m_dataProvider;
        readonly int m_columnCount;
        readonly int m_rowCount;
        /// <summary>
        /// Twenty reusable row buffers, each as wide as the captured column count; every
        /// GetTwentyRows call overwrites them in place and returns this same jagged array.
        /// </summary>
        readonly object[][] m_rowDatas;

        public CachedGridDataProvider(IGridDataProvider dataProvider)
        {
            m_dataProvider = dataProvider;
            m_columnCount = dataProvider.ColumnCount;
            m_rowCount = dataProvider.RowCount;
            // The block size of twenty appears here and again in the loop bound of GetTwentyRows,
            // so the two must change together.
            m_rowDatas = new object[20][];
            for (int i = 0; i < 20; i++)
            {
                m_rowDatas[i] = new object[m_columnCount];
            }
        }

        #region ICachedGridDataProvider Members

        /// <summary>
        /// Fills buffers starting at the given row and stops at the captured row count; buffers
        /// past the end keep the previous call's values. Example: with 45 rows, a call for row 40
        /// refills buffers 0 to 4 and leaves 5 to 19 untouched, so the caller must read only
        /// rowCount minus row entries.
        /// </summary>
        public object[][] GetTwentyRows(int row)
        {
            for (int i = 0; (i < 20 && ((row + i) < m_rowCount)); i++)
            {
                for (int col = 0; col < m_columnCount; col++)
                {
                    m_rowDatas[i][col] = m_dataProvider.GetGridCellValue(row + i, col);
                    // Null cells stay null; a value whose type is not serializable could not be
                    // copied to the other domain, so its invariant string form is stored instead.
                    if (m_rowDatas[i][col] != null && !m_rowDatas[i][col].GetType().IsSerializable)
                    {
                        m_rowDatas[i][col] = Convert.ToString(m_rowDatas[i][col], CultureInfo.InvariantCulture);
                    }
                }
            }

            return m_rowDatas;
        }

        #endregion

        #region IGridDataProvider Members

        /// <summary>
        /// Reads the wrapped provider live instead of the count captured in the constructor, so it
        /// can differ from the width GetTwentyRows fills if the source changes.
        /// </summary>
        public int ColumnCount
        {
            get { return m_dataProvider.ColumnCount; }
        }

        public ReadOnlyCollection<HorizontalAlignment> ExcelColumnProperties
        {
            get { return m_dataProvider.ExcelColumnProperties; }
        }

        public int RowCount
        {
            get { return m_dataProvider.RowCount; }
        }

        public GridRowHandles SelectedRows
        {
            get { return m_dataProvider.SelectedRows; }
        }

        public Type GetColumnDataType(int currentColNumber)
        {
            return m_dataProvider.GetColumnDataType(currentColNumber);
        }

        public TypeCode GetColumnDataTypeCode(int currentColNumber)
        {
            return m_dataProvider.GetColumnDataTypeCode(currentColNumber);
        }

        public string[][] GetColumnHeaders()
        {
            return m_dataProvider.GetColumnHeaders();
        }

        public int GetColumnWidthInChars(int currentColNumber)
        {
            return m_dataProvider.GetColumnWidthInChars(currentColNumber);
        }

        public object GetGridCellValue(int currentRowNumber, int currentColNumber)
        {
            return m_dataProvider.GetGridCellValue(currentRowNumber, currentColNumber);
        }

        public string GetGridColumnCaption(int currentColNumber)
        {
            return m_dataProvider.GetGridColumnCaption(currentColNumber);
        }

        public bool IsGridColumnVisible(int currentColNumber)
        {
            return m_dataProvider.IsGridColumnVisible(currentColNumber);
        }

        #endregion
    }
}
