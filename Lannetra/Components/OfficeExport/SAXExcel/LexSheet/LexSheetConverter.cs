/*
 * Maps LexSheet format strings to format strings. Empty strings, "###0" and strings starting with
 * "#,##0" pass through unchanged. A fixed set of "[$-407]" date and time strings has the T and J
 * tokens rewritten to d and y, with the ";@" suffix dropped. Null input and any other string
 * throw.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	/// <summary>
	/// Provides the methods to convert LexSheet formats to excel formats.
	/// </summary>
	public static class LexSheetConverter
	{
		/// <summary>
		/// Converts the lex sheet format string.
		/// </summary>
		/// <param name="lexSheetFormat">The lex sheet format.</param>
		/// <returns></returns>
		[SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
		[SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
		public static string ConvertLexSheetFormatString( string lexSheetFormat )
		{
			if( lexSheetFormat == null )
				throw new ArgumentNullException( "lexSheetFormat" );

			// An empty string is returned as is, but null has already thrown.
			if (string.IsNullOrEmpty(lexSheetFormat)
				|| lexSheetFormat.StartsWith("#,##0", StringComparison.Ordinal)
				|| lexSheetFormat == "###0")
				return lexSheetFormat;

			switch( lexSheetFormat )
			{
				case "[$-407]TT.MM.JJJJ;@":
					return "dd.MM.yyyy";

				case "[$-407]T. MMMM JJJJ;@":
					return "d. MMMM yyyy";

				case "[$-407]h:mm;@":
					return "h:mm";

				case "[$-407]T. MMM. JJJJ;@":
					return "d. MMM. yyyy";

				case "[$-407]TT.MM.JJJJ hh:mm;@":
					return "dd.MM.yyyy hh:mm";

				case "[$-407]TT.MM.JJ;@":
					return "dd.MM.yy";
				case "[$-407]hh:mm;@":
					return "hh:mm";

				// For example, "0.00" reaches this throw because it is neither a pass-through
				// format nor a listed one.
				default:
					throw new ArgumentException(string.Format( CultureInfo.InvariantCulture, "Format {0} is not supported!", lexSheetFormat ), lexSheetFormat);
			}
		}
	}
}
