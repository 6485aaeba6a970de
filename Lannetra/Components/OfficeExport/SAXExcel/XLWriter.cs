using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
	/// <summary>
	/// Instead of the openXmlWriter a standard xlWriter.
	/// </summary>
	internal class XLWriter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="XLWriter"/> class.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public XLWriter( OpenXmlWriter writer )
		{
			_writer = writer;
			// One shared, empty Row instance is reused for every row; it carries no attributes, so
			// rows get no explicit index and are read in written order.
			_row = new Row();
		}

		#region Public methods
		/// <summary>
		/// Starts the row.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void StartRow()
		{
			// Each StartRow must be matched by EndRow before the next row or the end of SheetData.
			_writer.WriteStartElement( _row );
		}

		/// <summary>
		/// Ends the row.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void EndRow()
		{
			_writer.WriteEndElement();
		}

		/// <summary>
		/// Closes this instance.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void Close()
		{
			_writer.Close();
		}

		/// <summary>
		/// Starts the worksheet.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void StartWorksheet()
		{
			Worksheet worksheetPart = new Worksheet();
			_writer.WriteStartElement( worksheetPart );
		}

		/// <summary>
		/// Ends the worksheet.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void EndWorksheet()
		{
			_writer.WriteEndElement();
		}

		/// <summary>
		/// Starts SheetData.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void StartSheetData()
		{
			SheetData data = new SheetData();
			_writer.WriteStartElement( data );
		}

		/// <summary>
		/// Ends SheetData
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void EndSheetData()
		{
			_writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the empty row.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void WriteEmptyRow()
		{
			// Writes a complete empty row element, keeping row positions in line with the source
			// data.
			_writer.WriteElement( _row );
		}

		/// <summary>
		/// Writes the cell.
		/// </summary>
		/// <param name="cell">The cell.</param>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void WriteCell( XLCell cell )
		{
			cell.Write( _writer );
		}

		/// <summary>
		/// Freezes the rows from 1 to specified row.
		/// </summary>
		/// <param name="row">The row.</param>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void FreezeRows( int row )
		{
			var sheetView = new SheetViews();
			var worksheetView = new SheetView
								{
									WorkbookViewId = 0,
									TabSelected = false
								};

			// For row 2: rows 1 and 2 stay fixed and scrolling starts at A3, with no columns
			// frozen.
			var pane = new Pane
						{
							State = PaneStateValues.FrozenSplit,
							TopLeftCell = "A" + ( row + 1 ).ToString( CultureInfo.InvariantCulture ),
							HorizontalSplit = 0d,
							VerticalSplit = row,
						};

			worksheetView.AppendChild( pane );
			sheetView.AppendChild( worksheetView );

			_writer.WriteElement( sheetView );
		}

		/// <summary>
		/// Writes the element.
		/// </summary>
		/// <param name="elementObject">The element object.</param>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void WriteElement( OpenXmlElement elementObject )
		{
			_writer.WriteElement( elementObject );
		}

		/// <summary>
		/// Writes the start element.
		/// </summary>
		/// <param name="elementObject">The element object.</param>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void WriteStartElement( OpenXmlElement elementObject )
		{
			_writer.WriteStartElement( elementObject );
		}

		/// <summary>
		/// Writes the end element.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic" )]
		public void WriteEndElement()
		{
			_writer.WriteEndElement();
		}

		/// <summary>
		/// Gets the OpenXmlWriter.
		/// </summary>
		/// <value>The writer.</value>
		public OpenXmlWriter Writer
		{
			get { return _writer; }
		}

		#endregion
		#region Private fields
		/// <summary>
		/// The row.
		/// </summary>
		private Row _row;

		/// <summary>
		/// The writer.
		/// </summary>
		private OpenXmlWriter _writer;
		#endregion
	}
}
