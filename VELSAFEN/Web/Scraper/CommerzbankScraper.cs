/*
 * Scrapes a bank's web portal and turns its pages into banking-protocol segments. Login fills and
 * posts the login form. ProcessHKVVB loads a fixed portal page, reads webProcessId from its text
 * and then calls FetchAccountInfo. FetchAccountInfo walks each account box on that page and builds
 * an HIUPD segment for each account it keeps, plus an IDD segment when the balance parses. The
 * page flows between calls through currentDoc, so Login has to run before ProcessHKVVB, and
 * ActivateAccountByNumber replaces currentDoc whenever it switches accounts.
 */
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VELSAFEN.Net.IbanKonverter;
using ParseException = Errors.ProcessingException;
using ScraperException = Errors.ProcessingException;
namespace VELSAFEN.Web.Scraper
{
	public partial class CommerzbankScraper : BACWebScraper
	{
		private string rootUrl;

		internal static string pbTan = null;

		/// <summary>
		/// Splits an account box headline: the first piece becomes the account name and the last
		/// piece the descriptive text that later fills NameEins/NameZwei.
		/// </summary>
		private static readonly char[] SEPARATOR_PIPE = new char[1] { '|' };

		private static string globalBanktcode = null;

		/// <summary>
		/// Refilled by FetchAccountInfo with one IDD segment per account whose balance parsed,
		/// keyed by BACAccount.AccountId. Dictionary.Add throws if two accounts produce the same
		/// key.
		/// </summary>
		private Dictionary<string, BACSegment> directDebitMandates = new Dictionary<string, BACSegment>();

		/// <summary>
		/// Holds every account kept by the last FetchAccountInfo run, including those without a
		/// parsable balance. It is cleared at the start of each run.
		/// </summary>
		private List<BACAccount> accounts = new List<BACAccount>();

		private string scriptURL;

		private string scriptUniqueID;

		private string scriptPdfDownload;

		private BACSegments bpd;

		/// <summary>
		/// Takes the first single-quoted argument of an sc(ev,'...') call in the decoded onchange
		/// handler; ActivateAccountByNumber appends the account number to it.
		/// </summary>
		private static readonly Regex REGEX_ACCOUNT_SELECTION_URL = new Regex("sc\\(ev,'(?<url>[^']+)'", RegexOptions.Singleline);

		private string webProcessId;

		private static Regex HKTAN_REGEX = null;

		private static readonly Regex OPTIONAL_TAN_REGEX = new Regex("optCTanCid=\"(?<optTanCid>[^\"]+)\"");

		/// <summary>
		/// Codes R904, R910, R920 and R930 all map to the same SessionKey pair; R901 maps to a
		/// different one.
		/// </summary>
		private static readonly Dictionary<string, SessionKey> CHALLENGE_INFO = new Dictionary<string, SessionKey>
		{
			{
				"R901",
				new SessionKey("MMI", "mobileTAN")
			},
			{
				"R904",
				new SessionKey("ZKA_HHD", "iTAN")
			},
			{
				"R910",
				new SessionKey("ZKA_HHD", "iTAN")
			},
			{
				"R920",
				new SessionKey("ZKA_HHD", "iTAN")
			},
			{
				"R930",
				new SessionKey("ZKA_HHD", "iTAN")
			}
		};

		/// <summary>
		/// A new list is built on every read. The pattern admits digits only, and
		/// MinLength/MaxLength bound the value to 5 to 8 characters.
		/// </summary>
		public override List<ParameterInfo> Parameters => new List<ParameterInfo>
		{
			new ParameterInfo
			{
				ID = "Accountnumber",
				Name = "Accountnumber",
				Info = "Please fill in your Account number. This appears to be 8 numbers long unless your Account number was created before 2000.",
				Type = ParameterType.TEXT,
				MinLength = 5,
				MaxLength = 8,
				Pattern = new Regex("^(\\d)+$"),
				ShowCrypted = true,
				IsPassword = false
			}
		};

		public CommerzbankScraper()
		{
			rootUrl = Resources.CommerzbankUrl;
			bpd = new BACSegments();
			RetrieveBPDs(ref bpd);
			// ElementsFlags is a static table, so these edits change parsing for every
			// HtmlDocument loaded afterwards in the process. form is removed before being added
			// again because Dictionary.Add throws on a key that already exists.
			HtmlAgilityPack.HtmlNode.ElementsFlags.Remove("option");
			HtmlAgilityPack.HtmlNode.ElementsFlags.Remove("form");
			HtmlAgilityPack.HtmlNode.ElementsFlags.Add("form", HtmlAgilityPack.HtmlElementFlag.CanOverlap);
		}

		protected override void Login(BACMessage message)
		{
			// The field is static, so the bank code of the most recent login is shared by all
			// instances.
			globalBanktcode = contact.BankCode;
			currentDoc = CheckDocumentErrors(Load(rootUrl), true, false);
			currentDoc.SafeGetElementById("formlayout:geraeteverfuegernummer/field").SetAttributeValue("value", contact.UserID);
			IBACSecurityPinTAN iBACSecurityPinTAN = security as IBACSecurityPinTAN;
			// With no PIN/TAN security object or no PIN, the PIN field keeps whatever value the
			// page supplied.
			if (iBACSecurityPinTAN?.Pin != null)
			{
				currentDoc.SafeGetElementById("formlayout:geraeteverfuegerpin/field").SetAttributeValue("value", iBACSecurityPinTAN.Pin.GetPlainString());
			}
			HtmlNode node = currentDoc.SafeGetElementById("formlayout:geraeteverify:verfuegerlogin");
			// If the first checked result is null, the same button is posted once more with the
			// last flag set to false. That second result becomes currentDoc whatever it is.
			HtmlAgilityPack.HtmlDocument htmlDocument = CheckDocumentErrors(Post(node), true, true);
			if (htmlDocument == null)
			{
				htmlDocument = CheckDocumentErrors(Post(node), true, false);
			}
			currentDoc = htmlDocument;
		}

		
        protected override void Logout(object n)
		{
			// A logout request goes out only when the page has a script with id logoutScript;
			// otherwise nothing is sent and currentDoc stays unchanged.
			HtmlNode htmlNode = currentDoc.DocumentNode.SelectSingleNode("//script[@id='logoutScript']");
			if (htmlNode != null)
			{
				currentDoc = Load(htmlNode);
			}
		}

		protected override void ProcessHKVVB(BACTransaction transaction)
		{
			// webProcessId is the text between "->WP->" and the next "&gt;", e.g. "->WP->ab12&gt;"
			// gives "ab12". If either marker is missing, the previous value stays.
			currentDoc = ValidateDocument(Load(rootUrl + "/TDBriefkasten/_/block/Home::_::20dde?424@say~suid@p6zc92mmf7-ytwf8g8$"));
			string text = "->WP->";
			int num = currentDoc.Text.IndexOf(text);
			if (num != -1)
			{
				num += text.Length;
				int num2 = currentDoc.Text.IndexOf("&gt;", num);
				if (num2 != -1)
				{
					webProcessId = currentDoc.Text.Substring(num, num2 - num);
				}
			}
			// FetchAccountInfo reads the page loaded above from currentDoc, so this call has to
			// come after the load.
			List<BACSegment> list = FetchAccountInfo();
			// HIUPA is added to the response before any HIUPD segment.
			transaction.ResponseSegments.Add(BACWebScraper.AssembleHIUPA(contact));
			foreach (BACSegment item in list)
			{
				item.Verify();
				transaction.ResponseSegments.Add(item);
			}
			string[,] responseSegNrRefIds = new string[1, 2] { { "HKVVB", "13" } };
			BACSegments bacSegments = new BACSegments();
			// The two-step procedures come from a freshly filled BACSegments set, not from the bpd
			// field.
			RetrieveBPDs(ref bacSegments);
			BACTwoStepProcedures processes = new BACTwoStepProcedures(bacSegments);
			transaction.Acknowledgement = BuildTwoStepAcknowledgement(processes, responseSegNrRefIds);
		}

		/// <summary>
		/// Returns null and loads nothing when the page has no selectedGiroID select box or when
		/// the requested value is already selected. Otherwise it loads the page for the requested
		/// account and returns the value that was selected before, so the caller can switch back.
		/// </summary>
		private string ActivateAccountByNumber(string accountNumber)
		{
			HtmlNode htmlNode = currentDoc.DocumentNode.SelectSingleNode("//select[@name='selectedGiroID']");
			if (htmlNode == null)
			{
				return null;
			}
			HtmlSelectBox htmlSelectBox = new HtmlSelectBox(htmlNode);
			string attributeValue = htmlSelectBox.GetSelectedOption().GetAttributeValue("value", "");
			if (accountNumber.Equals(attributeValue))
			{
				return null;
			}
			string attributeValue2 = htmlNode.GetAttributeValue("js_sc_onchange", null);
			if (string.IsNullOrEmpty(attributeValue2))
			{
				throw new ScraperException("Cannot find data URL for account selection");
			}
			attributeValue2 = Utilities.HtmlDecode(attributeValue2);
			Match match = REGEX_ACCOUNT_SELECTION_URL.Match(attributeValue2);
			if (!match.Success)
			{
				throw new ScraperException("Cannot determine URL from onChange event attribute '" + attributeValue2 + "'");
			}
			// Spaces in the account number become dots; for example, "123 45" appends "123.45" to
			// the captured prefix.
			string url = match.Groups["url"].Value + accountNumber.Replace(" ", ".");
			// The URL is resolved against the last response URI, so relative prefixes work.
			currentDoc = ValidateDocument(Load(new Uri(LastResponseUri, url).AbsoluteUri));
			return attributeValue;
		}

		private List<BACSegment> FetchAccountInfo()
		{
			directDebitMandates.Clear();
			accounts.Clear();
			string accountNumber = null;
			try
			{
				// If the selector had another value, that value is restored in the finally block,
				// even when parsing throws.
				accountNumber = ActivateAccountByNumber("10020030040050060070");
				// Each account box is a div whose id contains both _static_giro_ and
				// uebersicht_footer_Kontoauszug.
				HtmlNodeCollection htmlNodeCollection = currentDoc.SafeSelectNodes("//div[contains(@id,'_static_giro_') and contains(@id,'uebersicht_footer_Kontoauszug')]");
				List<BACSegment> list = new List<BACSegment>(htmlNodeCollection.Count);
				foreach (HtmlNode item2 in htmlNodeCollection)
				{
					HtmlNode htmlNode = item2.SafeSelectSingleNode(".//*[@class='returncash_content']");
					string[] array = htmlNode.SafeSelectSingleNode(".//div[@class='boxheadline']").InnerText.Trim().Split(SEPARATOR_PIPE);
					if (array.Length < 2)
					{
						throw new ParseException("no account name / type given");
					}
					// Example: the headline "Girokonto* | Girokonto Classic" gives text "Girokonto
					// Classic" and text2 "Girokonto*". text3 is built before the star is cut,
					// giving "KONTO*". text2 then becomes "Girokonto", and text is reduced to
					// "Classic".
					string text = array[array.Length - 1].Trim();
					string text2 = array[0].Trim();
					string text3 = text2.ToUpper().Replace("GIRO", "");
					int num = text2.IndexOf('*');
					if (num != -1)
					{
						text2 = text2.Substring(0, num);
					}
					if (text2.Length > 27)
					{
						text2 = text2.Substring(0, 27);
					}
					if (text.StartsWith(text2))
					{
						text = text.Substring(text2.Length).Trim();
					}
					if (text.ToUpper().StartsWith(text3))
					{
						text = text.Substring(text3.Length).Trim();
					}
					// The check runs on the trimmed name. Skipped boxes add nothing to accounts,
					// directDebitMandates or the returned list.
					if (text2.Contains("Exclusiv-Card") || text2.Contains("Gold-Card"))
					{
						continue;
					}
					// The h3 text, with "IBAN:" and spaces removed, serves both as the expected
					// IBAN and as the last fallback for the account number.
					string text4 = htmlNode.SafeSelectSingleNode("./div[contains(@class,'boxactioncontent')]/h3").InnerText.Trim();
					if (text4.Contains("IBAN:"))
					{
						text4 = text4.Replace("IBAN:", "");
					}
					text4 = text4.Replace(" ", "").Trim();
					string tabAndNewlineFiltered = Utilities.GetTabAndNewlineFiltered(item2.SafeSelectSingleNode(".//div[@class='balance']").InnerText.Trim(), filterWhiteSpace: true);
					string @default = "";
					string value = "";
					// A leading code of 1 to 3 capital letters followed by whitespace is split off
					// the balance text; the rest is parsed as the amount. If @default stays empty,
					// it takes the value string filled by parsing the amount.
					Match match = Regex.Match(tabAndNewlineFiltered, "^([A-Z]{1,3})\\s+(.+)");
					if (match.Success)
					{
						Utilities.ParseDecimal(match.Groups[1].Value, ref @default);
						tabAndNewlineFiltered = match.Groups[2].Value;
					}
					decimal? num2 = Utilities.ParseDecimal(tabAndNewlineFiltered, ref value);
					if (@default.Length == 0)
					{
						@default = value;
					}
					HtmlNode htmlNode2 = item2.SafeSelectSingleNode(".//div[@class='right']");
					string text5 = null;
					// The IBAN comes from a span whose id contains IBAN, else from a span with
					// class spin. A mismatch with the h3 text throws, except that the spin branch
					// lets names containing Tagesgeld through.
					HtmlNode htmlNode3 = item2.SelectSingleNode(".//span[contains(@id,'IBAN')]");
					if (htmlNode3 != null)
					{
						text5 = htmlNode3.InnerText.Replace(" ", "").Trim();
						if (text4 != null && !text5.Contains(text4))
						{
							throw new ScraperException("IBAN not found in <span/> element (expected '" + text4 + "', but got '" + text5 + "' in <span/> element)");
						}
					}
					else
					{
						htmlNode3 = item2.SelectSingleNode(".//span[contains(@class,'spin')]");
						if (htmlNode3 != null)
						{
							text5 = htmlNode3.InnerText.Replace(" ", "").Trim();
							if (text4 != null && !text5.Contains(text4) && !text2.Contains("Tagesgeld"))
							{
								throw new ScraperException("IBAN not found in <span/> element (expected '" + text4 + "', but got '" + text5 + "' in <span/> element)");
							}
						}
					}
					string text6 = null;
					// The BIC follows the same two-span order and stays null when neither span
					// exists.
					HtmlNode htmlNode4 = item2.SelectSingleNode(".//span[contains(@id,'BIC')]");
					if (htmlNode4 != null)
					{
						text6 = htmlNode4.InnerText.Trim();
					}
					else
					{
						htmlNode4 = item2.SelectSingleNode(".//span[contains(@class,'sbic')]");
						if (htmlNode4 != null)
						{
							text6 = htmlNode4.InnerText.Trim();
						}
					}
					string text7 = null;
					HtmlNode htmlNode5 = null;
					IBACIbanKonverterResponse iBACIbanKonverterResponse = null;
					// The account number comes from the first source found, in this order: a span
					// whose id contains accountnumber, a span with class number-norightmargin, the
					// IBAN converter (only when an IBAN was found), and finally the h3 text.
					htmlNode5 = item2.SelectSingleNode(".//span[contains(@id,'accountnumber')]");
					if (htmlNode5 != null)
					{
						text7 = htmlNode5.InnerText.Trim();
					}
					else
					{
						htmlNode5 = item2.SelectSingleNode(".//span[contains(@class,'number-norightmargin')]");
						if (htmlNode5 != null)
						{
							text7 = htmlNode5.InnerText.Trim();
						}
						else if (!string.IsNullOrEmpty(text5))
						{
							iBACIbanKonverterResponse = new BACIbanKonverter().RetrieveAccountNumberAndBankCode(text5);
							if (iBACIbanKonverterResponse != null && iBACIbanKonverterResponse.AccountNumber != null)
							{
								text7 = iBACIbanKonverterResponse.AccountNumber;
							}
							else
							{
								text7 = text4;
							}
						}
						else
						{
							text7 = text4;
						}
					}
					// The bank code defaults to the contact's. Only for numbers that are not
					// credit-card numbers is it replaced, by the blz span or else by the
					// converter's bank code.
					string text8 = contact.BankCode;
					if (!text7.IsCreditCardNumber())
					{
						HtmlNode htmlNode6 = item2.SelectSingleNode(".//span[contains(@id,'blz')]");
						if (htmlNode6 != null)
						{
							text8 = htmlNode6.InnerText.Replace(" ", "").Trim();
						}
						else if (iBACIbanKonverterResponse != null && iBACIbanKonverterResponse.BankCode != null)
						{
							text8 = iBACIbanKonverterResponse.BankCode;
						}
					}
					decimal? num3 = null;
					string value2 = "";
					// The right-hand div is required, but the saldo row inside it is optional;
					// without it the IDD segment gets no kasse fields.
					HtmlNode htmlNode7 = htmlNode2.SelectSingleNode(".//div[@class='row saldo']/span");
					if (htmlNode7 != null)
					{
						num3 = Utilities.ParseDecimal(htmlNode7.InnerText.Trim(), ref value2);
					}
					// The descriptive text is wrapped at 27 characters; the first two lines become
					// NameEins and NameZwei, and any further lines are dropped.
					string[] array2 = Utilities.WrapText(text, 27);
					BACAccount bACAccount = new BACAccount();
					// Accounts named exactly Girokonto-Exclusiv or Tagesgeld get no IBAN, so their
					// segments carry a null IBAN.
					if (!text2.Equals("Girokonto-Exclusiv") && !text2.Equals("Tagesgeld"))
					{
						bACAccount.IBAN = text5;
					}
					bACAccount.BIC = text6;
					bACAccount.BankCode = text8;
					bACAccount.AccountNumber = text7;
					// One string fills both the sub-account number and the currency.
					if (@default.Length > 0)
					{
						bACAccount.SubAccountNumber = @default;
						bACAccount.Currency = @default;
					}
					bACAccount.AcctName = text2;
					bACAccount.CountryCode = "DE";
					bACAccount.NameEins = array2[0];
					if (array2.Length > 1)
					{
						bACAccount.NameZwei = array2[1];
					}
					accounts.Add(bACAccount);
					// The sign of the balance picks C for zero or positive and D for negative, and
					// the amount is stored as an absolute value; for example, -12.50 gives D and
					// 12.50. Both dates are set to the current time.
					if (num2.HasValue)
					{
						BACSegment bACSegment = new BACSegment("IDD", 7);
						bACSegment["kt", "iban"] = bACAccount.IBAN;
						bACSegment["kt", "bic"] = bACAccount.BIC;
						bACSegment["kt", "number"] = bACAccount.AccountNumber;
						bACSegment["kt", "subnumber"] = bACAccount.SubAccountNumber;
						bACSegment["kt", "countrycode"] = bACAccount.CountryCode;
						bACSegment["kt", "bankcode"] = bACAccount.BankCode;
						bACSegment["acctype", 1] = bACAccount.AcctName;
						bACSegment["curr", 1] = bACAccount.Currency;
						bACSegment["bdate", 2] = ((num2.Value >= 0m) ? "C" : "D");
						bACSegment["bdate", 4] = Math.Abs(num2.Value);
						bACSegment["bdate", 5] = bACAccount.Currency;
						bACSegment["bdate", 7] = DateTime.Now;
						bACSegment["bdate", 8] = DateTime.Now;
						if (num3.HasValue)
						{
							bACSegment["kasse", 4] = num3.Value;
							bACSegment["kasse", 5] = value2;
						}
						bACSegment.Verify();
						directDebitMandates.Add(bACAccount.AccountId, bACSegment);
					}
					BACSegment bACSegment2 = new BACSegment("HIUPD", 6);
					bACSegment2["kt", "number"] = bACAccount.AccountNumber;
					bACSegment2["kt", "subnumber"] = bACAccount.SubAccountNumber;
					bACSegment2["kt", "countrycode"] = bACAccount.CountryCode;
					bACSegment2["kt", "bankcode"] = bACAccount.BankCode;
					bACSegment2["iban", 1] = bACAccount.IBAN;
					// Spaces are removed from the user ID, and anything past 30 characters is cut
					// off.
					string text9 = contact.UserID.Replace(" ", "");
					if (text9.Length > 30)
					{
						text9 = text9.Substring(0, 30);
					}
					bACSegment2["custid", 1] = text9;
					bACSegment2["curr", 1] = bACAccount.Currency;
					bACSegment2["name1", 1] = bACAccount.NameEins;
					if (!string.IsNullOrEmpty(bACAccount.NameZwei))
					{
						bACSegment2["name2", 1] = bACAccount.NameZwei;
					}
					bACSegment2["acctype", 1] = bACAccount.AcctName;
					// HKKAZ is offered only when a balance was parsed, and HKRKA only for SEPA
					// accounts.
					if (num2.HasValue)
					{
						bACSegment2.AppendTransactionsToUpd("HKKAZ");
					}
					if (bACAccount.IsSepa())
					{
						bACSegment2.AppendTransactionsToUpd("HKRKA");
					}
					// Link labels add their transactions to the allowed list. Zinsreport adds
					// HKCDE, or HKKNZ for credit-card numbers. Labels not listed in the switch are
					// ignored.
					HtmlNodeCollection htmlNodeCollection2 = item2.SelectNodes(".//div[contains(@id,'returncash_items')]//a//span");
					if (htmlNodeCollection2 != null && htmlNodeCollection2.Count > 0)
					{
						foreach (HtmlNode item3 in htmlNodeCollection2)
						{
							switch (item3.InnerText.Trim())
							{
							case "Zinsreport":
								if (!bACAccount.AccountNumber.IsCreditCardNumber())
								{
									bACSegment2.AppendTransactionsToUpd("HKCDE");
								}
								else
								{
									bACSegment2.AppendTransactionsToUpd("HKKNZ");
								}
								break;
							case "Umsatzliste":
								bACSegment2.AppendTransactionsToUpd("HKKAZ", "HKDSE");
								break;
							case "Girokarten":
								bACSegment2.AppendTransactionsToUpd("HKEKA", "HKEKAZ", "HKEKAZS", "HKEKAS");
								break;
							case "Standing Order":
								bACSegment2.AppendTransactionsToUpd("HKSAL");
								break;
							}
						}
					}
					bACSegment2.Verify();
					list.Add(bACSegment2);
				}
				// This runs once over the whole list, after every HIUPD segment has been built.
				Utilities.UpdateSubAccountIdentifierInHIUPD(list);
				return list;
			}
			finally
			{
				// The original account is restored only when a switch actually took place, meaning
				// ActivateAccountByNumber returned a value.
				if (accountNumber != null)
				{
					ActivateAccountByNumber(accountNumber);
				}
			}
		}
	}
}
