/*
 * Reads and writes typed values in XML found by an XPath relative to a given node, and appends
 * standard child elements to a parent element. Getters return the caller's default when the path
 * matches nothing; setters return false rather than create missing nodes. Amounts are stored as
 * number text with CURRENCY and PREFIX ('+' or '-') attributes, dates as DAY, MONTH and YEAR
 * attributes, and numbers use the invariant culture, so setter output reads back through the
 * matching getter. New elements are created in the parent's OwnerDocument so they can be appended
 * to it.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public sealed class XmlDataHelper
	{
// string data			

		public static string GetNodeText( XmlNode xmlNode, string sXPath, string sDefaultText )
		{
			string sData;

			// Only the first match counts; a node that exists but has empty text returns empty
			// text, not sDefaultText.
			if( xmlNode.SelectSingleNode( sXPath ) == null )
				sData = sDefaultText;
			else
				sData = xmlNode.SelectSingleNode( sXPath ).InnerText;

			return sData;
		}

		/// <summary>
		/// Unlike GetNodeText, an existing node with empty text also falls back, so a bare
		/// &lt;NAME/&gt; returns sDefaultText.
		/// </summary>
		public static string GetNodeTextNoEmpty( XmlNode xmlNode, string sXPath, string sDefaultText )
		{
			string sData;

			if( xmlNode.SelectSingleNode( sXPath ) == null )
			{
				sData = sDefaultText;
			}
			else
			{
				sData = xmlNode.SelectSingleNode( sXPath ).InnerText;
				if( String.IsNullOrEmpty( sData ) )
					sData = sDefaultText;
			}

			return sData;
		}

		/// <summary>
		/// Returns a signed amount. Both attributes must exist and be non-empty, else
		/// decDefaultAmount comes back; sCurrency is set to EUR first, so each fallback also
		/// reports EUR. Example: &lt;VALUE CURRENCY='EUR' PREFIX='-'&gt;12.50&lt;/VALUE&gt; gives
		/// -12.50; any PREFIX other than '-' keeps the text's sign. Non-numeric text makes
		/// Convert.ToDecimal throw FormatException.
		/// </summary>
		public static decimal GetNodeAmount( XmlNode xmlNode, string sXPath, decimal decDefaultAmount, ref string sCurrency )
		{
			decimal decAmount = 0;
			sCurrency = "EUR";

			XmlNode xmlNodeValue = xmlNode.SelectSingleNode( sXPath );
			if( xmlNodeValue == null )
			{
				decAmount = decDefaultAmount;
			}
			else if( xmlNodeValue.SelectSingleNode( "@CURRENCY[. != '']" ) != null &&
					 xmlNodeValue.SelectSingleNode( "@PREFIX[. != '']" ) != null )
			{
				decimal decTemp;
			
				decTemp = Convert.ToDecimal( xmlNodeValue.InnerText, CultureInfo.InvariantCulture );
				decAmount = decTemp;
				
				sCurrency = xmlNodeValue.SelectSingleNode( "@CURRENCY" ).InnerText;
				if( xmlNodeValue.SelectSingleNode( "@PREFIX" ).InnerText == "-" )
					decAmount = -decTemp;
			}
			else
			{
				decAmount = decDefaultAmount;
			}

			return decAmount;
		}

		/// <summary>
		/// Splits sign from size: cSollHaben starts as 'C' and becomes 'D' when PREFIX is '-',
		/// while the amount is returned as the text reads, so the same example gives 12.50 and 'D'.
		/// Fallbacks return Math.Abs(decDefaultAmount) with 'C' and EUR.
		/// </summary>
		public static decimal GetNodeAmount( XmlNode xmlNode, string sXPath, decimal decDefaultAmount, ref string sCurrency, ref char cSollHaben )
		{
			decimal decAmount = 0;
			sCurrency = "EUR";
			cSollHaben = 'C';

			XmlNode xmlNodeValue = xmlNode.SelectSingleNode( sXPath );
			if( xmlNodeValue == null )
			{
				decAmount = Math.Abs( decDefaultAmount );
			}
			else if( xmlNodeValue.SelectSingleNode( "@CURRENCY[. != '']" ) != null &&
					 xmlNodeValue.SelectSingleNode( "@PREFIX[. != '']" ) != null )
			{
				decAmount = Convert.ToDecimal( xmlNodeValue.InnerText, CultureInfo.InvariantCulture );
				
				sCurrency = xmlNodeValue.SelectSingleNode( "@CURRENCY" ).InnerText;
				if( xmlNodeValue.SelectSingleNode( "@PREFIX" ).InnerText == "-" )
					cSollHaben = 'D';
			}
			else
			{
				decAmount = Math.Abs( decDefaultAmount );
			}

			return decAmount;
		}

		/// <summary>
		/// All three attributes must be non-empty, else dtDefaultDate is returned. Leading zeros
		/// such as DAY='05' parse, so SetNodeDate output reads back; a part like MONTH='13' makes
		/// the DateTime constructor throw ArgumentOutOfRangeException, and non-numeric text throws
		/// FormatException.
		/// </summary>
		public static DateTime GetNodeDate( XmlNode xmlNode, string sXPath, DateTime dtDefaultDate )
		{
			XmlNode xmlNodeValue;
			DateTime dtDate = new DateTime();

			xmlNodeValue = xmlNode.SelectSingleNode( sXPath );
			if( xmlNodeValue == null )
			{
				dtDate = dtDefaultDate;
			}
			else if( xmlNodeValue.SelectSingleNode( "@DAY[. != '']" ) != null &&
					 xmlNodeValue.SelectSingleNode( "@MONTH[. != '']" ) != null &&
					 xmlNodeValue.SelectSingleNode( "@YEAR[. != '']" ) != null )
			{
				dtDate = new DateTime( Convert.ToInt32( xmlNodeValue.SelectSingleNode( "@YEAR" ).InnerText, CultureInfo.InvariantCulture ),
										Convert.ToInt32( xmlNodeValue.SelectSingleNode( "@MONTH" ).InnerText, CultureInfo.InvariantCulture ),
										Convert.ToInt32( xmlNodeValue.SelectSingleNode( "@DAY" ).InnerText, CultureInfo.InvariantCulture ) );
			}
			else
			{
				dtDate = dtDefaultDate;
			}

			return dtDate;
		}

		/// <summary>
		/// Only a missing node gives iDefaultValue; an existing node with empty or non-numeric text
		/// makes Convert.ToInt32 throw FormatException.
		/// </summary>
		public static int GetNodeInt32( XmlNode xmlNode, string sXPath, int iDefaultValue )
		{
			XmlNode xmlNodeValue = xmlNode.SelectSingleNode( sXPath );

			int iValue;
			if( xmlNodeValue == null )
				iValue = iDefaultValue;
			else
				iValue = Convert.ToInt32( xmlNodeValue.InnerText, CultureInfo.InvariantCulture );

			return iValue;
		}

		/// <summary>
		/// Assigning InnerText replaces any children of the first matched node with a single text
		/// node.
		/// </summary>
		public static bool SetNodeText( XmlNode xmlNode, string sXPath, string sText )
		{
			if( xmlNode.SelectSingleNode( sXPath ) == null )
				return false;

			xmlNode.SelectSingleNode( sXPath ).InnerText = sText;
			return true;
		}

		/// <summary>
		/// Writes the magnitude as text and the sign as PREFIX, the reverse of the signed
		/// GetNodeAmount: -12.50 gives text 12.50 with PREFIX '-', and zero gets '+'. The path must
		/// select an element; an attribute or text match fails the cast and returns false.
		/// </summary>
		public static bool SetNodeAmount( XmlNode xmlNode, string sXPath, decimal decAmount, string sCurrency )
		{
			XmlElement xmlElement = xmlNode.SelectSingleNode( sXPath ) as XmlElement;
			if( xmlElement == null )
				return false;
			
			decimal decTmp = Math.Abs( decAmount );
			xmlElement.InnerText = Convert.ToString( decTmp, CultureInfo.InvariantCulture );

			xmlElement.SetAttribute( "CURRENCY", sCurrency );

			string sPrefix;
			if( decAmount < (decimal)(0) )
				sPrefix = "-";
			else
				sPrefix = "+";
			xmlElement.SetAttribute( "PREFIX", sPrefix );

			return true;
		}

		/// <summary>
		/// The amount is written as given; only cSollHaben 'D' yields PREFIX '-' and any other
		/// character yields '+', matching the GetNodeAmount overload that reports 'C' or 'D'.
		/// </summary>
		public static bool SetNodeAmount( XmlNode xmlNode, string sXPath, decimal decAbsAmount, string sCurrency, char cSollHaben )
		{
			XmlElement xmlElement = xmlNode.SelectSingleNode( sXPath ) as XmlElement;
			if( xmlElement == null )
				return false;
			
			xmlElement.InnerText = Convert.ToString( decAbsAmount, CultureInfo.InvariantCulture );
			xmlElement.SetAttribute( "CURRENCY", sCurrency );

			string sPrefix;
			if( cSollHaben == 'D' )
				sPrefix = "-";
			else
				sPrefix = "+";
			xmlElement.SetAttribute( "PREFIX", sPrefix );

			return true;
		}

		/// <summary>
		/// Writes two-digit day and month and four-digit year; any time of day in dtDate is
		/// dropped.
		/// </summary>
		public static bool SetNodeDate( XmlNode xmlNode, string sXPath, DateTime dtDate )
		{
			XmlElement xmlElement = xmlNode.SelectSingleNode( sXPath ) as XmlElement;
			if( xmlElement == null )
				return false;

			xmlElement.SetAttribute( "DAY", dtDate.ToString( "dd", CultureInfo.InvariantCulture ) );
			xmlElement.SetAttribute( "MONTH", dtDate.ToString( "MM", CultureInfo.InvariantCulture ) );
			xmlElement.SetAttribute( "YEAR", dtDate.ToString( "yyyy", CultureInfo.InvariantCulture ) );

			return true;
		}

		/// <summary>
		/// Unlike the amount and date setters, any node type is accepted, so the path may also
		/// select an attribute.
		/// </summary>
		public static bool SetNodeInt32( XmlNode xmlNode, string sXPath, int iValue )
		{
			XmlNode xmlNodeValue = xmlNode.SelectSingleNode( sXPath );
			if( xmlNodeValue == null )
				return false;

			xmlNodeValue.InnerText = Convert.ToString( iValue, CultureInfo.InvariantCulture );

			return true;
		}

		/// <summary>
		/// A null array returns true without touching the document, even if the path matches
		/// nothing; otherwise the bytes are written as Base64 text.
		/// </summary>
		public static bool SetNodeValue( XmlNode xmlNode, string sXPath, byte[] iValue )
		{
			if( iValue == null )
				return true;

			string sData;
			sData = Convert.ToBase64String( iValue );

			bool bResultSuccess;
			if( xmlNode.SelectSingleNode( sXPath ) == null )
				bResultSuccess = false;
			else
			{
				xmlNode.SelectSingleNode( sXPath ).InnerText = sData;
				bResultSuccess = true;
			}

			return bResultSuccess;
		}

		/// <summary>
		/// Convert.ToString writes True or False, not the yes and no used by CreateTanUsedElement.
		/// </summary>
		public static bool SetNodeValue( XmlNode xmlNode, string sXPath, bool iValue )
		{
			string sData;
			sData = Convert.ToString( iValue, CultureInfo.InvariantCulture );

			bool bResultSuccess;
			if( xmlNode.SelectSingleNode( sXPath ) == null )
				bResultSuccess = false;
			else
			{
				xmlNode.SelectSingleNode( sXPath ).InnerText = sData;
				bResultSuccess = true;
			}

			return bResultSuccess;
		}

		public static string FormatIndentXml( XmlDocument xmlDoc )
		{
			string sOutput = "";

			using( StringWriter sw = new StringWriter( CultureInfo.InvariantCulture ) )
			{
				XmlTextWriter xtw = new XmlTextWriter( sw );
				xtw.Formatting = System.Xml.Formatting.Indented;
				xmlDoc.Save( xtw );
				sOutput = sw.ToString();
			}
			return sOutput;
		}

		/// <summary>
		/// Each call appends another FUNCTION element holding STATUSCODE, SEVERITY and DESCRIPTION
		/// in that order as the parent's last child; earlier status blocks stay.
		/// </summary>
		public static void CreateStatusElement( XmlElement xmlElemParent, int lCode, string sSeverity, string sDescription )
		{
			XmlElement xmlElemF = xmlElemParent.OwnerDocument.CreateElement( "FUNCTION" );

			XmlElement xmlElemStatus = xmlElemParent.OwnerDocument.CreateElement( "STATUSCODE" );
			xmlElemStatus.InnerText = lCode.ToString( CultureInfo.InvariantCulture );
			xmlElemF.AppendChild( xmlElemStatus );

			XmlElement xmlElemSeve = xmlElemParent.OwnerDocument.CreateElement( "SEVERITY" );
			xmlElemSeve.InnerText = sSeverity;
			xmlElemF.AppendChild( xmlElemSeve );

			XmlElement xmlElemDesc = xmlElemParent.OwnerDocument.CreateElement( "DESCRIPTION" );
			xmlElemDesc.InnerText = sDescription;
			xmlElemF.AppendChild( xmlElemDesc );

			xmlElemParent.AppendChild( xmlElemF );
		}

		public static void CreateStatusElementError( XmlElement xmlElemParent, string sDescription )
		{
			CreateStatusElement( xmlElemParent, 9000, "ERROR", sDescription );
		}

		public static void CreateStatusElementSuccess( XmlElement xmlElemParent, string sDescription )
		{
			CreateStatusElement( xmlElemParent, 20, "SUCCESS", sDescription );
		}

		/// <summary>
		/// Cuts sText into consecutive TEXT elements of at most splitAfterCharacterCount
		/// characters: ABCDEFG with 3 gives ABC, DEF and G, the last chunk shortened by lowering
		/// the count, after which the loop ends. The count must be greater than zero for startIndex
		/// to advance; null or empty text adds nothing.
		/// </summary>
		public static void CreatePurposeTextElement( XmlElement xmlElementParent, string sText, int splitAfterCharacterCount )
		{
			if( String.IsNullOrEmpty( sText ) == false )
			{
				int length = sText.Length;
				for( int startIndex = 0; startIndex < length; startIndex += splitAfterCharacterCount )
				{
					if( startIndex + splitAfterCharacterCount > length )
						splitAfterCharacterCount = length - startIndex;

					string sSubPurpose = sText.Substring( startIndex, splitAfterCharacterCount );
					if( String.IsNullOrEmpty( sSubPurpose ) == false )
					{
						XmlElement xmlElementText = xmlElementParent.OwnerDocument.CreateElement( "TEXT" );
						xmlElementText.InnerText = sSubPurpose;
						xmlElementParent.AppendChild( xmlElementText );
					}
				}
			}
		}

		/// <summary>
		/// Puts the whole text in one TEXT element; null or empty text adds nothing.
		/// </summary>
		public static void CreatePurposeTextElement( XmlElement xmlElementParent, string sText )
		{
			if( String.IsNullOrEmpty( sText ) == false )
			{
				XmlElement xmlElementText = xmlElementParent.OwnerDocument.CreateElement( "TEXT" );
				xmlElementText.InnerText = sText;
				xmlElementParent.AppendChild( xmlElementText );
			}
		}

		public static void CreateTanUsedElement( XmlElement xmlElementParent, bool bTanUsed )
		{
			bool bYes = true;

			XmlElement xmlElementTAN = xmlElementParent.OwnerDocument.CreateElement( "TAN_USED" );
			if( bYes == bTanUsed )
				xmlElementTAN.InnerText = "yes";
			else
				xmlElementTAN.InnerText = "no";

			xmlElementParent.AppendChild( xmlElementTAN );
		}

		public static XmlElement CreateElement( XmlElement xmlElementParent, string sElementName )
		{
			XmlElement xmlElement = xmlElementParent.OwnerDocument.CreateElement( sElementName );
			xmlElementParent.AppendChild( xmlElement );
			return xmlElement;
		}

		/// <summary>
		/// The template is parsed into its own XmlDocument, so a deep ImportNode copy into the
		/// parent's document is needed before AppendChild; the returned element is that copy. A
		/// malformed template makes LoadXml throw XmlException.
		/// </summary>
		public static XmlElement CreateElementFromTemplate( XmlElement xmlElemParent, string sXmlTemplate )
		{
			XmlDocument docTemplate = new XmlDocument();
			docTemplate.LoadXml( sXmlTemplate );
			XmlElement elementNew = (XmlElement) xmlElemParent.OwnerDocument.ImportNode( docTemplate.DocumentElement, true );

			xmlElemParent.AppendChild( elementNew );
			return elementNew;
		}
	}
}
