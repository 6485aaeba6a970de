/*
 * Loads a country notation file once and answers tax id questions from it. CheckTaxIdNotation
 * finds the country named by the number's first two characters, turns each of its taxidnotation
 * entries into a regular expression, and reports whether any of them matches. The two legal form
 * readers return that country's legalforms element, either as raw XML or as a list of LegalForm
 * objects headed by a placeholder entry. All three read the same cached document from
 * NotationXmlDoc, which is loaded on first use and never reloaded.
 */
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
	/// <summary>
	/// Provides helper functions for the tax id notation and the legal forms of the member states.
	/// </summary>
	public class Helper
	{
		/// <summary>
		/// Shared cache, set on the first read of NotationXmlDoc and never cleared, so later edits
		/// to the file are not seen.
		/// </summary>
		private static XmlDocument _xmlDoc;

		/// <summary>
		/// Gets the xml doc.
		/// </summary>
		/// <value>The xml doc.</value>
		private static XmlDocument NotationXmlDoc
		{
			get
			{
				if (_xmlDoc == null)
				{
					string currentLocation = Repository.ReadOnlyFilesFolderPath + @"\Services\DesktopIntegration\TaxIdNumber\TaxIdNotationLegalForm.xml";

					_xmlDoc = new XmlDocument();
					// With no resolver, external references in the file are not fetched while
					// loading.
					_xmlDoc.XmlResolver = null;
					try
					{
						_xmlDoc.Load(currentLocation);
					}
					catch (Exception)
					{
						// A missing or unreadable file leaves an empty document whose
						// DocumentElement is null, which every caller treats as its failure case.
						_xmlDoc = new XmlDocument();
					}

					// Comments are stripped because the sibling walks below read attributes or
					// child elements of every node, and a comment node has no attributes.
					XmlNodeList nodes = _xmlDoc.SelectNodes("//comment()");

					if (nodes != null)
					{
						foreach (XmlNode node in nodes)
						{
							if (node.ParentNode != null)
							{
								node.ParentNode.RemoveChild(node);
							}
						}
					}
				}

				return _xmlDoc;
			}
		}

		/// <summary>
		/// Checks the tax id notation.
		/// </summary>
		/// <param name="taxIdNumber">The tax id number.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static TaxIdStructureCheckResult CheckTaxIdNotation(string taxIdNumber)
		{
			TaxIdStructureCheckResult result;

			try
			{
				// Fewer than two characters leaves no country prefix to look up.
				if (NotationXmlDoc == null || NotationXmlDoc.DocumentElement == null || string.IsNullOrEmpty(taxIdNumber) || taxIdNumber.Length < 2)
				{
					result = TaxIdStructureCheckResult.Error;
				}
				else
				{
					// Only the prefix is upper-cased for the lookup; the case-sensitive regex is
					// matched against the number as given, so a lowercase prefix finds the entry
					// but never matches.
					string xPath = string.Format(CultureInfo.InvariantCulture, "//memberstateinfo/meberstate[@id='{0}']/taxidnotation", taxIdNumber.Substring(0, 2).ToUpper(CultureInfo.InvariantCulture));

					XmlNodeList notations = NotationXmlDoc.DocumentElement.SelectNodes(xPath);

					if (notations != null && notations.Count > 0)
					{
						// Stays Error unless a notation matches; the first match ends the loop.
						result = TaxIdStructureCheckResult.Error;
						// root node
						foreach (XmlNode notation in notations)
						{
							string minlength = notation.Attributes["minlength"].InnerText;
							string maxlength = notation.Attributes["maxlength"].InnerText;
							string type = notation.Attributes["type"].InnerText;

							StringBuilder notationRegex = new StringBuilder("^[A-Z]{2}");

							if (notation.HasChildNodes)
							{
								int pos = 1; // start searching directly after the 2 char country id
								// walk through all notations
								for (XmlNode notationNode = notation.FirstChild; notationNode != null; notationNode = notationNode.NextSibling)
								{
									string nodePositionString = notationNode.Attributes["position"].InnerText;
									string value = notationNode.InnerText;

									int nodePosition = Convert.ToInt32(nodePositionString, CultureInfo.InvariantCulture);

									// Children give fixed characters at 1-based positions after
									// the prefix, and any gap before a position is filled with
									// digits. Example: pos 1 and a child at position 3 with value
									// A give [0-9]{2}[A], and pos becomes 4.
									if (nodePosition <= pos)
									{
										notationRegex.AppendFormat("[{0}]", value);
									}
									else
									{
										notationRegex.Append("[0-9]{");
										notationRegex.AppendFormat("{0}", (nodePosition - pos).ToString(CultureInfo.InvariantCulture));
										notationRegex.Append("}");
										notationRegex.AppendFormat("[{0}]", value);
									}

									pos = nodePosition + 1;
								}

								// if the last position that has been found is not equal to the current length of the tax id number without 2leading chars, then try to fill the rest of the chars with an for this xml/xmlnodeset typical notation
								int nonUserSpecifiedLenth = taxIdNumber.Length - 2;
								// A tail is added only if the number has characters beyond the
								// last fixed position. Example: minlength 9, maxlength 11 and pos
								// 4 mean three characters are covered, so [0-9]{6,8} is appended.
								if (pos <= nonUserSpecifiedLenth)
								{
									int allreadySearchedLength = pos - 1;

									int minLength = Convert.ToInt32(minlength, CultureInfo.InvariantCulture) - allreadySearchedLength;
									int maxLength = Convert.ToInt32(maxlength, CultureInfo.InvariantCulture) - allreadySearchedLength;

									notationRegex.Append("[0-9]{");
									notationRegex.AppendFormat("{0},{1}", minLength, maxLength);
									notationRegex.Append("}$");
								}

								notationRegex.Append("$");
							}
							else if (type.Equals("numeric"))
							{
								// Without child positions, the rest must be minlength to maxlength
								// digits.
								notationRegex.Append("[0-9]{");
								notationRegex.AppendFormat("{0},{1}", minlength, maxlength);
								notationRegex.Append("}$");
							}
							else if (type.Equals("alphanumeric"))
							{
								// Same as the numeric case, but uppercase letters are allowed too.
								notationRegex.Append("[0-9A-Z]{");
								notationRegex.AppendFormat("{0},{1}", minlength, maxlength);
								notationRegex.Append("}$");
							}
							
							System.Text.RegularExpressions.Regex regexNumber = new System.Text.RegularExpressions.Regex(notationRegex.ToString());

							if (regexNumber.IsMatch(taxIdNumber))
							{
								result = TaxIdStructureCheckResult.SuccessfulMatch;
								break;
							}
						}
					}
					else
					{
						// The country prefix has no notation entry.
						result = TaxIdStructureCheckResult.NotFound;
					}
				}
			}
			catch (Exception)
			{
				// A missing attribute or a non-numeric position ends the whole check here, even if
				// a later notation would have matched.
				result = TaxIdStructureCheckResult.Error;
			}

			return result;
		}

		/// <summary>
		/// Reads the country legal forms XML.
		/// </summary>
		/// <param name="countryIndicator">The country indicator.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static string ReadCountryLegalFormsXml(string countryIndicator)
		{
			string xml;
			CultureInfo culture;

			try
			{
				xml = string.Empty;
				culture = CultureInfo.InvariantCulture;

				if (NotationXmlDoc == null || NotationXmlDoc.DocumentElement == null || string.IsNullOrEmpty(countryIndicator))
				{
					return string.Empty;
				}
				else
				{
					// Unlike the notation check, the whole indicator is upper-cased and used as
					// the id, not just its first two characters.
					string param = string.Format(culture, @"//memberstateinfo/meberstate[@id='{0}']/legalforms", countryIndicator.ToUpper(culture));

					XmlNode legalForms = NotationXmlDoc.DocumentElement.SelectSingleNode(param);

					if (legalForms != null)
					{
						// Includes the legalforms element's own tag; an unknown country leaves the
						// empty string.
						xml = legalForms.OuterXml;
					}

					return xml;
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads the country legal form.
		/// </summary>
		/// <param name="countryIndicator">The country indicator.</param>
		/// <returns></returns>
		public static IList<ILegalForm> ReadCountryLegalForm(string countryIndicator)
		{
			IList<ILegalForm> returnValue = new List<ILegalForm>();
			// This placeholder entry is always first, with an empty value, so an unknown country
			// or an empty indicator still yields one item.
			returnValue.Add(new Model.LegalForm("<keine Rechtsform / natürliche Person>", "<keine Rechtsform / natürliche Person>", "<keine Rechtsform / natürliche Person>", string.Empty));

			if (NotationXmlDoc == null || NotationXmlDoc.DocumentElement == null || string.IsNullOrEmpty(countryIndicator))
			{
				return returnValue;
			}
			else
			{
				string param = string.Format(CultureInfo.InvariantCulture, @"//memberstateinfo/meberstate[@id='{0}']/legalforms", countryIndicator.ToUpper(CultureInfo.InvariantCulture));
				XmlNode legalForms = NotationXmlDoc.DocumentElement.SelectSingleNode(param);

				if (legalForms != null)
				{
					// There is no catch here: a child without a name or extendedname element makes
					// the indexer return null, and the exception reaches the caller.
					for (XmlNode legalRecord = legalForms.FirstChild; legalRecord != null; legalRecord = legalRecord.NextSibling)
					{
						string name = legalRecord["name"].InnerText;
						string extendedName = legalRecord["extendedname"].InnerText;

						// Taken before the placeholder substitution, so an empty name keeps an
						// empty value while showing the placeholder text.
						string legalFormValue = name;

						if (string.IsNullOrEmpty(name))
						{
							name = "<k.A.>";
						}

						string displayName;

						if (!string.IsNullOrEmpty(extendedName))
						{
							// Example: name AB and extended name Alpha Beta give AB - Alpha Beta.
							displayName = string.Format(CultureInfo.InvariantCulture, @"{0} - {1}", name, extendedName);
						}
						else
						{
							displayName = name;
						}

						returnValue.Add(new Model.LegalForm(name, extendedName, displayName, legalFormValue));
					}
				}
			}

			return returnValue;
		}
	}
}
