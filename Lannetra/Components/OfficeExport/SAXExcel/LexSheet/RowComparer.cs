/*
 * Orders two cell values. When ignoreBlanks is set, null sorts after every non-null value;
 * otherwise null is treated as an empty string. Values of the same type compare by kind: strings
 * use the invariant culture with case handling chosen by matchCase, and numbers and DateTime use
 * their natural order. Any other pair is compared through its invariant string form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	/// <summary>
	/// RowComparer
	/// </summary>
	internal class RowComparer : Comparer<object>
	{
		public RowComparer( bool matchCase, bool ignoreBlanks )
		{
			_matchCase = matchCase;
			_ignoreBlanks = ignoreBlanks;
		}

		public override int Compare( object x, object y )
		{
			int retVal;
			var isxNull = ( x == null );
			var isyNull = ( y == null );
			// A null x returns 1, which places nulls last in ascending order.
			if ( _ignoreBlanks && ( isxNull || isyNull ) )
			{
				if ( isxNull && isyNull )
					retVal = 0;
				else if ( isxNull )
					retVal = 1;
				else
					retVal = -1;
			}
			else
			{
				x = x ?? string.Empty;
				y = y ?? string.Empty;

				if ( x.GetType() == y.GetType() )
				{
					var sx = x as string;
					if ( sx != null )
					{
						retVal = string.Compare( sx, ( string )y,
							_matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase );
					}
					else if ( IsNumericType( x ) )
					{
						// Both values share a type here, so the default comparer can use that
						// type's own comparison.
						retVal = Comparer<object>.Default.Compare( x, y );
					}
					else if ( x is DateTime )
					{
						retVal = ( ( DateTime )x ).CompareTo( ( DateTime )y );
					}
					else
					{
						// These same-type values use the default comparer on their strings, so
						// matchCase has no effect here.
						retVal = Comparer<object>.Default.Compare( Convert.ToString( x, CultureInfo.InvariantCulture ), Convert.ToString( y, CultureInfo.InvariantCulture ) );
					}
				}
				else
				{
					// Mixed types compare as text, so int 10 against string "9" compares "10" with
					// "9" and sorts 10 first.
					retVal = string.Compare( Convert.ToString( x, CultureInfo.InvariantCulture ), Convert.ToString( y, CultureInfo.InvariantCulture ),
						_matchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase );
				}
			}

			return retVal;
		}

		private static bool IsNumericType( object o )
		{
			if ( o is decimal )
				return true;

			// Char and Boolean are not listed, so they take the string-comparison branch.
			switch ( Type.GetTypeCode( o.GetType() ) )
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// _matchCase
		/// </summary>
		private readonly bool _matchCase;

		/// <summary>
		/// _ignoreBlanks
		/// </summary>
		private readonly bool _ignoreBlanks;
	}
}
