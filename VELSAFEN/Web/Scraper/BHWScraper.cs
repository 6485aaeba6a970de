/*
 * Logs in to a web banking site by filling and posting its login form, then scrapes the resulting
 * HTML pages into response segments keyed by field names. Login must run first: it leaves
 * currentDoc on the page ProcessHKVVB reads and stores the link Logout loads. ProcessHKVVB builds
 * one account segment per table row and fills dkkums, the list that ExecuteDKBUM, ExecuteDKBKU and
 * ExecuteDKBKD search by the order's Kontonummer. Each of those methods posts to the matching
 * entry's stored link, then reads fixed XPath positions from the returned page into an HIUMS,
 * HIKUS or HIKDS segment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using PairedMessageException = ErrorDetails.DetailedException;

namespace VELSAFEN.Web.Scraper
{
	/// <summary>
	/// Every method overwrites the inherited currentDoc with the page it last loaded or posted, so
	/// later steps depend on the order in which these methods are called.
	/// </summary>
	public class BHWScraper : BACWebScraper
	{
		private BACSegments bpds = new BACSegments();
		/// <summary>
		/// Captures only the digits after "Kontonummer:" and optional whitespace, so "Kontonummer:
		/// 12345 Anrede:" yields "12345"; with no match the group value is an empty string.
		/// </summary>
		private Regex accountRegex = new Regex(@"Kontonummer:\s*(?<number>[0-9]+)");
		/// <summary>
		/// Set only on the successful login path; Logout loads it.
		/// </summary>
		private HtmlNode logoutURL;
		/// <summary>
		/// One entry per scraped account row, created by ProcessHKVVB; the Execute methods
		/// enumerate it, so they need ProcessHKVVB to have run first.
		/// </summary>
		private List<ScrapedEntry> dkkums;

		public BHWScraper()
		{
			this.RetrieveBPDs(ref bpds);

			// ElementsFlags is a static dictionary, so the entry is removed first to keep Add from
			// throwing on an existing key; the overlap flag then applies to every document parsed
			// afterwards in the process.
			HtmlNode.ElementsFlags.Remove("p");
			HtmlNode.ElementsFlags.Add("p", HtmlElementFlag.CanOverlap);
		}

		protected override void Login(BACMessage message)
		{
			currentDoc = Load(Constants.S_HTTPS_BHW_IIBSERVAL_NET_WEBBANKING_LOGIN);
			currentDoc.SafeSelectSingleNode("//input[@name='uid']").SetAttributeValue("value", contact.UserID);
			currentDoc.SafeSelectSingleNode("//input[@name='tid']").SetAttributeValue("value", security.getParameter("PIN"));
			// The form is posted with "Weiter", and the resulting page is posted again with an
			// empty value before the result is checked.
			currentDoc = Post(currentDoc, "Weiter");
			currentDoc = Post(currentDoc, "");

			// An "Administration" link marks a successful login; without it, the message table is
			// read and its text is thrown with code 500.
			var automatedLogin = currentDoc.DocumentNode.SelectSingleNode("//a[@title=\"Administration\"]");
			if (automatedLogin != null)
			{
				currentDoc = Load(automatedLogin);
				// Failing to find the session login link ends the login with code 112.
				HtmlNode userButton = currentDoc.DocumentNode.SelectSingleNode("//a[starts-with(@href, '/pisa-dda/login;jsessionid=')]");
				if (userButton == null)
					throw new PairedMessageException("112", Constants.S_BANK_USER_ERROR);
				currentDoc = Load(userButton);
				// currentDoc is left on this page, which ProcessHKVVB later parses for the account
				// list.
				logoutURL = currentDoc.SafeSelectSingleNode("//a[starts-with(@href, '/pisa-dda/login;jsessionid=')]");
				return;
			}

			HtmlNode messageMailbox = currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table[2]");
			throw new PairedMessageException("500", Utilities.HtmlDecode(messageMailbox.InnerText));
		}

		protected override void Logout(object scraper)
		{
			currentDoc = Load(logoutURL);
		}

		/// <summary>
		/// Retrieve accounts
		/// </summary>
		protected override void ProcessHKVVB(BACTransaction transHKVVB)
		{
			// HIUPA is added before the per-account segments.
			transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));

			// The number found here is shared as Kontonummer by every account segment built below.
			var mainFormElement = currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table[2]");
			var textOfMainForm = mainFormElement.InnerText;
			var accountMatch = accountRegex.Match(textOfMainForm);
			var number = accountMatch.Groups["number"].Value;

			var accountIndex = number.IndexOf("Anrede:");
			if (accountIndex != -1)
				number = number.Substring(0, accountIndex).Trim();

			// Each row of the form table is treated as one account.
			var accountLines = currentDoc.SafeSelectNodes("//*[@id=\"banking\"]/table/tbody/tr/td/form/table/tbody/tr");
			dkkums = new List<ScrapedEntry>();
			foreach (var accountLine in accountLines)
			{
				var segment = new BACSegment("HIKAZ", 6);
				var transResponseDKKUM = new ScrapedEntry();
				// The first link's text serves as the IBAN, the key the Execute methods compare
				// with the order's Kontonummer.
				var lineIban = Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./a").InnerText.Trim());
				transResponseDKKUM.Iban = lineIban;
				segment["ACC2", "KIK-Leskz"] = lineIban;
				segment["ACC2", "Kontowaehrung"] = "EUR";
				segment["Kundennummer", 1] = contact.UserID;
				segment["Registernummer", 1] = "";
				segment["KTV-Priv2", 1] = "EUR";
				segment["Kontonummer", 1] = number;

				// Only the text after "Inhaber: " is kept as Balance; if the marker is absent,
				// Balance is not assigned and no HISAL segment is built for the row.
				var lineOwner = Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./a[3]/span/i[2]").InnerText.Trim());
				var index = lineOwner.IndexOf("Inhaber: ");
				if (index != -1)
					transResponseDKKUM.Balance = lineOwner.Substring(index + "Inhaber: ".Length);
				// These links are kept so later requests can post to them without reloading the
				// account list.
				transResponseDKKUM.BalanceUrl = accountLine.SafeSelectSingleNode("./a");
				transResponseDKKUM.TransactionsUrl = accountLine.SafeSelectSingleNode("./a[2]");
				transResponseDKKUM.LoadTransactionsUrl = accountLine.SafeSelectSingleNode("./a[4]/i[2]");
				segment["Kontoart", 1] = GetPurpose(accountLine);
				// Registers the listed journal types on the account segment.
				Utilities.AppendTransactionsToUpd(segment, new[] { Constants.S_JOURNAL_TYPE_HIUPD, Constants.S_JOURNAL_TYPE_HIKAZ, Constants.S_JOURNAL_TYPE_HKKAZ, Constants.S_JOURNAL_TYPE_HKVVB });

				dkkums.Add(transResponseDKKUM);
				transHKVVB.ResponseSegments.Add(segment);

				// A balance segment goes into the inherited balanceSegments list; for example, a
				// parsed value of -50 gives Wert 50 and D-C "D", while 0 gives "C".
				if (transResponseDKKUM.Balance != null)
				{
					var transHIKAZ = new BACSegment("HISAL", 6);
					transHIKAZ["Saldo", "KIK-Leskz"] = segment["ACC2", "KIK-Leskz"];
					transHIKAZ["Saldo", "Kontowaehrung"] = "EUR";
					transHIKAZ["Saldo", "Kontonummer"] = contact.BankCode;
					transHIKAZ["Kontoart", 1] = segment["Kontoart", 1];
					string currency = "";
					var val = Utilities.ParseDecimal(transResponseDKKUM.Balance, ref currency);
					transHIKAZ["Saldo", "Wert"] = Math.Abs(val.Value);
					transHIKAZ["Saldo", "D-C"] = (val < 0) ? "D" : "C";
					transHIKAZ["Saldo", "Waehrung"] = currency;
					transHIKAZ["Saldo", "Datum"] = DateTime.Today;
					balanceSegments.Add(transHIKAZ);
				}
			}
		}

		/// <summary>
		/// Retrieve text from HtmlNode
		/// </summary>
		private static string GetPurpose(HtmlNode p)
		{
			// The second span's text is cut to at most 30 characters, so a 45-character text keeps
			// its first 30.
			string purpose = p.SafeSelectSingleNode("./span[2]").InnerText.Trim();
			if (purpose.Length > 30)
				purpose = purpose.Substring(0, 30);
			return purpose;
		}

		/// <summary>
		/// Read and parse transactions.
		/// </summary>
		protected override void ExecuteDKBUM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
		{
			string iban = transaction.OrderSegment["Kontonummer", 1].ToString();

			ScrapedEntry matchingAccountLine = null;
			// A linear search where the first entry with an equal IBAN wins; with no match, code
			// 9890 is thrown.
			foreach (var accountLine in dkkums)
			{
				if (accountLine.Iban == iban)
				{
					matchingAccountLine = accountLine;
					break;
				}
			}
			if (matchingAccountLine == null)
				throw new PairedMessageException("9890", "Could not find an account with number " + iban + ". Cannot find transactions for the wrong account!");

			// Posts to the entry's balance link, sending the "number" attribute of the stored
			// load-transactions node, or an empty string if that attribute is absent.
			currentDoc = Post(matchingAccountLine.BalanceUrl, matchingAccountLine.LoadTransactionsUrl.GetAttributeValue("number", ""));
			var transResponseUM = new BACSegment("HIUMS", 2);
			transResponseUM["Kontonummer", 1] = transaction.OrderSegment["Kontonummer", 1];
			transResponseUM["Kontowaehrung", 1] = "EUR";
			var d = "EUR";
			// The balance comes from the text stored at account scraping time, not from the page
			// just loaded; zero or positive maps to "C".
			var val = Utilities.ParseDecimal((matchingAccountLine.Balance), ref d);
			transResponseUM["Saldo", "Wert"] = Math.Abs(val.Value);
			transResponseUM["Saldo", "D-C"] = (val.Value >= 0) ? "C" : "D";
			transResponseUM["Saldo", "Waehrung"] = d;
			transResponseUM["Saldo", "Datum"] = DateTime.Now;
			var p = currentDoc.SafeSelectNodes("//*[@id=\"banking\"]/table/tbody/tr/td/form/table/tbody/tr");
			ParseMT940(transResponseUM, p);
			// Verify runs only after every booking has been written.
			transResponseUM.Verify();
			transaction.ResponseSegments.Add(transResponseUM);
		}

		private void ParseMT940(BACSegment transResponseUM, HtmlNodeCollection accountLines)
		{
			// i counts every row, including skipped ones, so booking keys can have gaps: a skipped
			// first row makes the next processed row "Buchung+2".
			int i = 0;
			foreach (var accountLine in accountLines)
			{
				i++;
				// A row is skipped only when it has fewer than seven child nodes and its text
				// contains "Kategorie".
				if (accountLine.ChildNodes.Count >= 7 || !accountLine.InnerText.Contains("Kategorie"))
				{
					var amount = Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./td[6]/i[2]").InnerText).Trim();
					// An empty amount leaves Wert and D-C unset, but date, value date and text are
					// still written.
					if (amount != "")
					{
						var currency = "EUR";
						var val = Utilities.ParseDecimal((amount), ref currency);
						transResponseUM["Buchung+" + i, "Wert"] = Math.Abs(val.Value);
						transResponseUM["Buchung+" + i, "D-C"] = (val.Value >= 0) ? "C" : "D";
					}
					// Dates are parsed with the German culture, i.e. day first as in "dd.MM.yyyy";
					// text that does not parse throws FormatException.
					transResponseUM["Buchung+" + i, "Datum"] = Convert.ToDateTime(Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./td[2]/i").InnerText).Trim(), new CultureInfo("de-de"));
					transResponseUM["Buchung+" + i, "Valuta"] = Convert.ToDateTime(Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./span[2]").InnerText).Trim(), new CultureInfo("de-de"));
					var text = Utilities.HtmlDecode(accountLine.SafeSelectSingleNode("./td[5]/i[2]").InnerText).Trim(); // Buchungstext
					// The text is converted before it is cut to 100 characters, so the limit
					// applies to the converted string.
					text = VELSAFEN.Net.Tools.ConvertStringToHBCI(text, true);
					if (text.Length > 100)
						text = text.Substring(0, 100);
					transResponseUM["Buchung+" + i, "Zweck"] = text;
				}
			}
		}

		/// <summary>
		/// Read and parse the account closing data.
		/// </summary>
		protected override void ExecuteDKBKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
		{
			var transResponseKU = new BACSegment("HIKUS", 3);
			string iban = transaction.OrderSegment["Kontonummer", 1].ToString();
			ScrapedEntry matchingAccountLine = null;
			foreach (var accountLine in dkkums)
			{
				if (accountLine.Iban == iban)
				{
					matchingAccountLine = accountLine;
					break;
				}
			}
			if (matchingAccountLine == null)
				throw new PairedMessageException("9890", "Could not find an account with number " + iban + ". Cannot find transactions for the wrong account!");

			// Posts with the "number" attribute of the transactions link, the same request
			// ExecuteDKBKD makes.
			currentDoc = Post(matchingAccountLine.BalanceUrl, matchingAccountLine.TransactionsUrl.GetAttributeValue("number", ""));
			PaseTagesgelMT940(transResponseKU, currentDoc, iban, 1);
			transResponseKU.Verify();
			transaction.ResponseSegments.Add(transResponseKU);
		}

		private void PaseTagesgelMT940(BACSegment transResponseKU, HtmlDocument currentDoc, string iban, int j)
		{
			// The D-C value 1 written here is replaced by "D" or "C" at the end of the method.
			transResponseKU["Transaktionsabschluss-" + j, "D-C"] = 1;
			// The second table's text has the IBAN removed and is cut before "Anrede:"; with IBAN
			// "A1", "A1 Sparen Anrede: x" becomes "Sparen".
			var Slaes = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table[2]").InnerText.Trim());
			Slaes = Slaes.Replace(iban, "").Trim();
			var breakindex = Slaes.IndexOf("Anrede:");
			if (breakindex != -1)
				Slaes = Slaes.Substring(0, breakindex);
			transResponseKU["Transaktionsabschluss-" + j, "Unbekannt"] = Slaes.Trim();
			transResponseKU["Transaktionsabschluss-" + j, "Kontonummer"] = iban;
			var buchungstext = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[1]").InnerText.Trim());
			buchungstext = buchungstext.Replace(iban, "").Trim();
			buchungstext = buchungstext.Replace("Buchungstext", "");
			transResponseKU["Transaktionsabschluss-" + j, "Buchungstext"] = buchungstext;
			var currency = "";
			var sld = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[2]").InnerText.Trim());
			// currency receives the unit parsed from the second row; parsing the third row reuses
			// it, so the Waehrung written last comes from that row.
			transResponseKU["Transaktionsabschluss-" + j, "Umrech.Auslandswaehrung"] = Utilities.ParseDecimal(sld, ref currency);
			transResponseKU["Transaktionsabschluss-" + j, "Waehrung"] = currency;
			var spsta = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[3]").InnerText.Trim());
			transResponseKU["Transaktionsabschluss-" + j, "Datum"] = DateTime.Now;
			var flypd = Utilities.ParseDecimal(spsta, ref currency);
			transResponseKU["Transaktionsabschluss-" + j, "Wert"] = Math.Abs(flypd.Value);
			transResponseKU["Transaktionsabschluss-" + j, "Waehrung"] = currency;
			transResponseKU["Transaktionsabschluss-" + j, "D-C"] = (flypd < 0) ? "D" : "C";
			// Both counters are fixed at 1 because exactly one closing entry, index j, is written.
			transResponseKU["Transaktionsabschluss-" + j, "Unbekannt-i"] = 1;
			transResponseKU["Transaktionsabschluss-" + j, "Unbekannt-i+1"] = 1;
		}

		/// <summary>
		/// Read and parse the account details.
		/// </summary>
		protected override void ExecuteDKBKD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
		{
			BACSegment transResponseKD = new BACSegment("HIKDS", 2);
			string iban = transaction.OrderSegment["Kontonummer", 1].ToString();
			ScrapedEntry matchingAccountLine = null;
			foreach (var accountLine in dkkums)
			{
				if (accountLine.Iban == iban)
				{
					matchingAccountLine = accountLine;
					break;
				}
			}
			if (matchingAccountLine == null)
				throw new PairedMessageException("9890", "Could not find an account with number " + iban + ". Cannot find transactions for the wrong account!");

			// Posts the same request as ExecuteDKBKU, so both read the same page layout.
			currentDoc = Post(matchingAccountLine.BalanceUrl, matchingAccountLine.TransactionsUrl.GetAttributeValue("number", ""));
			transResponseKD["Kontonummer", 1] = iban;
			transResponseKD["Kontowaehrung", 1] = "EUR";
			var buchungstext = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[1]").InnerText.Trim());
			buchungstext = buchungstext.Replace(iban, "").Trim();
			buchungstext = buchungstext.Replace("Buchungstext", "");
			// A leftover literal "&nbsp;" is removed in case it survives the decoding.
			transResponseKD["Buchungstext", 1] = buchungstext.Replace("&nbsp;", "");
			// Same IBAN removal and cut at "Anrede:" as in the closing-data parser.
			var t = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table[2]").InnerText.Trim());
			t = t.Replace(iban, "").Trim();
			var breakindex = t.IndexOf("Anrede:");
			if (breakindex != -1)
				t = t.Substring(0, breakindex);
			transResponseKD["Unbekannt", 1] = t.Trim();
			var d = "";
			var s = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[2]").InnerText.Trim());
			// Unlike the other amounts, this one is stored with its sign and no D-C letter.
			transResponseKD["Saldo", "Wert"] = Utilities.ParseDecimal(s, ref d);
			transResponseKD["Saldo", "Waehrung"] = d;
			transResponseKD["D-C", 1] = 1;
			// The third row is read here but parsed further down; d is reused there, so the
			// Waehrung written last reflects this row.
			var kontostand2 = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr[3]").InnerText.Trim());
			transResponseKD["Transaktionsabschluss", "Datum"] = DateTime.Now;
			// Cells of the first matching row supply start date, number, end date and rate.
			var begin = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr/td").InnerText.Trim());
			transResponseKD["Kontostand", "Beginn"] = Utilities.ParseDate(begin);
			var bhw = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr/td[3]/div").InnerText.Trim());
			transResponseKD["Kontostand", "Kontonummer"] = bhw;
			var end = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr/td[4]/div").InnerText.Trim());
			transResponseKD["Kontostand", "Ende"] = Utilities.ParseDate(end);
			var rate = Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//*[@id=\"banking\"]/table/tbody/tr/td[5]/div").InnerText.Trim());
			// The percent sign is removed before parsing the rate.
			transResponseKD["Kontostand", "Zinssatz"] = Utilities.ParseDecimal(rate.Replace("%", ""));
			var valueBooked = Utilities.ParseDecimal(kontostand2, ref d);
			transResponseKD["Transaktionsabschluss", "Wert"] = Math.Abs(valueBooked.Value);
			transResponseKD["Transaktionsabschluss", "Waehrung"] = d;
			// Negative values map to "D" and zero or positive ones to "C", while Wert holds the
			// absolute amount.
			transResponseKD["Transaktionsabschluss", "D-C"] = (valueBooked < 0) ? "D" : "C";
			transResponseKD.Verify();
			transaction.ResponseSegments.Add(transResponseKD);
		}
	}
}
