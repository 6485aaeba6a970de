/*
 * Holds a format and a width for each column of a sheet, built from a list of column attributes.
 * Columns without an attribute get the default format and a fixed default width. Each listed
 * column gets a clone of the default format with its numbering format and horizontal alignment
 * applied. SetColumnAttributes must run before any lookup, since it fills both lists and sets
 * ColumnCount. Later callers read formats by column index and may widen columns through
 * SetColumnWidth.
 */
using System;
using System.Collections.Generic;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	internal class ColumnFormats
	{
		private readonly XLStylesheet _stylesheet;
		private XLCellFormat _defaultCellFormat;
		private const double DefaultColumnWidth = 9.140625;
		private readonly List<IXLCellFormat> _columnFormatList=new List<IXLCellFormat>();
		private readonly List<double> _columnWidthList = new List<double>();

		public ColumnFormats( XLStylesheet stylesheet )
		{
			_stylesheet = stylesheet;
		}

		public void SetColumnAttributes( XLCellFormat defaultCellFormat, List<ColumnInfo> columnAttributes )
		{
			_defaultCellFormat = defaultCellFormat;
			_columnFormatList.Clear();
			_columnWidthList.Clear();

			var columnIndex = 0;
			foreach ( var columnAttribute in columnAttributes )
			{
				// This pads the gap before each attribute's column with defaults. For example,
				// attributes for columns 0 and 3 fill indices 1 and 2 with defaults and give
				// ColumnCount 4. An attribute whose number is already passed is appended at the
				// current index.
				for (; columnIndex < columnAttribute.ColumnNumber; columnIndex++)
				{
					_columnFormatList.Add( defaultCellFormat );
					_columnWidthList.Add( DefaultColumnWidth );
				}
				var columnFormat = ApplyAttributeToCellFormat( defaultCellFormat, columnAttribute );
				_columnFormatList.Add( columnFormat );
				_columnWidthList.Add( columnAttribute.Width );

				columnIndex++;
			}
			
			ColumnCount = columnIndex;
		}

		public IXLCellFormat GetColumnFormat( int columnIndex )
		{
			// An index past the configured columns falls back to the default format, but
			// GetColumnWidth has no such fallback.
			return columnIndex < _columnFormatList.Count ? _columnFormatList[columnIndex] : _defaultCellFormat;
		}

		public double GetColumnWidth( int columnIndex )
		{
			return _columnWidthList[columnIndex];
		}

		public void SetColumnWidth( int columnIndex, double width )
		{
			if ( columnIndex >= _columnWidthList.Count )
				throw new ArgumentOutOfRangeException( "columnIndex" );

			_columnWidthList[columnIndex] = width;
		}

		public int ColumnCount { get; private set; }

		private IXLCellFormat ApplyAttributeToCellFormat( IXLCellFormat cellFormat, ColumnInfo columnAttribute )
		{
			// The format is cloned so that the shared default format is not changed for the other
			// columns.
			var columnFormat = cellFormat.Clone();

			if ( !string.IsNullOrEmpty( columnAttribute.NumberingFormat ) )
			{
				var numberingFormatXl = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat
				{
					FormatCode = columnAttribute.NumberingFormat
				};

				var numberingFormat = new XLNumberingFormat( _stylesheet.NumberingFormats, numberingFormatXl );
				columnFormat.NumberingFormat = numberingFormat;
			}

			// Alignment is set on every listed column, even one without a numbering format.
			var alignmentXl = new DocumentFormat.OpenXml.Spreadsheet.Alignment
			{
				Horizontal = XLAlignmentConverter.ToOpenDocumentAlignment( columnAttribute.HorizontalAlignment )
			};

			columnFormat.Alignment = alignmentXl;

			return columnFormat;
		}
	}
}
