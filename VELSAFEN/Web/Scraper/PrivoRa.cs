/*
 * Drives a German web-banking site by scraping HTML and turns the pages into banking-protocol
 * segments. Login posts the PIN and contract number, and ProcessHKVVB reads the overview page into
 * account, balance and cached HIKAU segments. ExecuteDKKKS and ExecuteDKKKU answer later requests
 * from that cache, so ProcessHKVVB must run after Login and before them. HandleErrors checks each
 * loaded page and turns error markup into exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using InitializationException = Errors.ProcessingException;
using LookupException = ErrorDetails.DetailedException;

namespace VELSAFEN.Web.Scraper
{
	public class PrivoRa : BACWebScraper
	{
		/// <summary>
		/// Group 1 is the account name after "Kontonummer:" and group 2 is the rest of the line
		/// after the Kontokorrent label. Because `.` does not match a newline, both labels must be
		/// on one line.
		/// </summary>
		protected static Regex accountInfoRegex = new Regex(@"Kontonummer:\s*(.*)\s*.*Kontokorrent-Nr.:\s*(.*)");
		/// <summary>
		/// Holds one HIKAU per Tagesgeld account, added by ProcessHKVVB; FindDIKKS searches it by
		/// account number.
		/// </summary>
		internal BACSegments accountSegments = new BACSegments();
		/// <summary>
		/// Static, so every instance shares it; each constructor passes it by ref to RetrieveBPDs
		/// again.
		/// </summary>
		static BACSegments BPDs = new BACSegments();
		
		public PrivoRa()
		{
			// ElementsFlags is a static dictionary for the whole parser, so this affects all later
			// parsing in the process. It is removed first so that Add does not throw on an
			// existing key.
			HtmlNode.ElementsFlags.Remove("body");
			HtmlNode.ElementsFlags.Add("body", HtmlElementFlag.CanOverlap);
			RetrieveBPDs(ref BPDs);
		}
		
		protected override void Login(BACMessage message)
		{
			currentDoc = Load("https://meine2.quanelia.de/webbanking/login/veraenderbar");
			HandleErrors(currentDoc);
			HtmlNode node1 = currentDoc.SafeSelectSingleNode("//input[@id='pinField']");
			HtmlNode node2 = currentDoc.SafeSelectSingleNode("//input[@id='vertragsnummer']");			
			node1.SetAttributeValue("value",security.getParameter("password"));
			node2.SetAttributeValue("value",contact.UserID);
			HtmlNode node = currentDoc.SafeGetElementById("loginform");			
			// The form action is rebuilt as an absolute verify path against the URI of the last
			// response, so the post goes to the host that served the login page.
			node.SetAttributeValue("action",new Uri(LastResponseUri, "/webbanking/login/verify").AbsoluteUri);
			currentDoc = Post(node, "https://meine2.quanelia.de/app/success");
			HandleErrors(currentDoc);
			HtmlNode nds = currentDoc.DocumentNode.SelectSingleNode("//div[@class=\"content\"]/script");
			// When the result page holds a script in the content div, that node is passed to Load
			// and the result becomes the current page.
			if (nds != null)
			{
				currentDoc = Load(nds);
			}
		}

		protected override void Logout(object o)
		{
			// The head script's node is passed to Load; the returned page is not kept.
			HtmlNode node = currentDoc.DocumentNode.SelectSingleNode("//head/script");
			if (node != null)
			{
				Load(node);
			}
		}

		protected override void ProcessHKVVB(BACTransaction transHKVVB)
		{
			// A null page means no overview was loaded, so no segments are produced at all.
			if (currentDoc == null)
				return;			
			// HIUPA is added before any account segments, so it comes first in the response.
			transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));			
			HtmlNodeCollection accs = currentDoc.DocumentNode.SelectNodes("//div[@class='container_table_2']");
			// An empty overview is an error either way; a login-error div only chooses the more
			// specific message.
			if ((accs == null) || (accs.Count == 0))
			{
				if (currentDoc.DocumentNode.SelectSingleNode("//div[@class='loginfehler']") != null)
					throw new LookupException("Failed to retrieve account",
							"Sie haben fälschlicherweise Ihren Vertragsnummer oder PIN angegeben. Wiederholen Sie den Identifikationsvorgang. Geben Sie Ihre Vertragsnummer und PIN richtig ein.");
				else
					throw new LookupException("Failed",
							"No accounts could be retrieved. Please retry to load your accounts.");
			}
			foreach (HtmlNode anr in accs)
			{
				HtmlNode bn = anr.SelectSingleNode("div/div/div/div[@class='tabelle_ueberschrift']");
				if (bn != null)
				{
					Match m = accountInfoRegex.Match(bn.InnerText);
					if (!m.Success)
						throw new InitializationException("Unreadable name of account");					
					string aname = m.Groups[1].Value;
					// Only accounts whose name contains "Tagesgeld" become segments; other tables
					// are skipped silently.
					if (aname.Contains("Tagesgeld"))
					{
						BACAccount bacAccount = new BACAccount() { BankCode = contact.BankCode, CountryCode = "DE" };
						// Names longer than 27 characters are cut to their first 27.
						if (aname.Length > 27)
							aname = aname.Substring(0, 27);
						BACSegment segSaWithName = new BACSegment("HISAL", 5);
						segSaWithName[1, 1] = aname;
						string acn = m.Groups[2].Value;
						// A 10-character number keeps characters 0–3 and 6–9 with a space between,
						// so "ABCDEFGHIJ" becomes "ABCD GHIJ" and characters 4–5 are dropped.
						if (acn.Length == 10)
							acn = acn.Substring(0, 4) + " " + acn.Substring(6, 4);
						segSaWithName[0, 3] = acn;
						bacAccount.AccountNumber = acn;
						bacAccount.AcctName = aname;
						string cur = "EUR";
						// cur starts as "EUR" and is passed by ref, so the parsed text can replace
						// the default currency.
						decimal? amount = Utilities.ParseDecimal(anr.SafeSelectSingleNode("div/div/div[3]/div[@class='anzeigenzahlenrot']").InnerText, ref cur);
						if (amount == null)
							throw new InitializationException("Invalid balance for account");
						segSaWithName[0, 0] = "DE";
						segSaWithName[0, 1] = contact.BankCode;
						segSaWithName[1, 0] = "1";
						segSaWithName[1, 2] = cur;
						
						Utilities.AppendTransactionsToUpd(segSaWithName, "CreditNote", "DebitNote");
						
						// With version 0 the HISAL goes into the response. Otherwise it creates a
						// custom account only when no account with this number and currency
						// exists.
						if (contact.BankData.Version == 0)
						{
							transHKVVB.ResponseSegments.Add(segSaWithName);
						}
						else
						{
							BACAccount existingAccount = contact.Accounts.FindAccount(null, null, acn, null, contact.BankCode, cur);
							if (existingAccount == null)
							{
								existingAccount = new BACAccount(contact, segSaWithName);
								existingAccount["CUSTOM"] = "yes";
								contact.AddCustomAccount(existingAccount);
							}
						}
						
						BACSegment seg = new BACSegment("HISAZ", 6);
						seg[0, 3] = segSaWithName[0, 3];
						seg[0, 0] = "DE";
						seg[0, 1] = contact.BankCode;
						seg[1, 1] = segSaWithName[1, 1];
						seg[1, 2] = segSaWithName[1, 2];
						// The sign becomes a code plus an absolute value: -12.50 gives "D" and
						// 12.50, zero gives "C".
						seg[2, 1] = amount.Value < 0 ? "D" : "C";
						seg[2, 2] = Math.Abs(amount.Value);
						seg[2, 3] = seg[1, 2];
						seg[2, 4] = DateTime.Today;
						
						balanceSegments.Add(seg);
					
						BACSegment seg2 = new BACSegment("HIKAU", 1);
						seg2[1, 0] = acn;
						seg2[2, 0] = acn;
						seg2[2, 2] = Math.Abs(amount.Value);
						seg2[2, 1] = amount < 0 ? "D" : "C";
						seg2[2, 3] = cur;
						seg2[2, 4] = DateTime.Now;
						seg2.Verify();									
						accountSegments.Add(seg2);
					}
				}
			}
		}
		
		protected BACSegment FindDIKKS(BACAccount account)
		{
			// This is a linear scan that returns the first cached segment whose account number
			// matches.
			foreach (BACSegment hkkau in accountSegments)
			{
				if (BACAccount.AreEqualAccountNumbers(hkkau[1, 0], account.AccountNumber))
				{
					return hkkau;
				}				
			}
			
			// Throws when ProcessHKVVB cached no matching account.
			throw new LookupException("Failed to retrieve account",
				"No accounts could be retrieved. Please retry to load your accounts.");
		}

		protected override void ExecuteDKKKS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
		{
			transaction.ResponseSegments.Add(FindDIKKS(executingAccount));
		}

		protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
		{
			BACSegment hikau = new BACSegment("HIKAU", 1);
			hikau[1, 0] = executingAccount.AccountNumber;
			hikau[2, 0] = executingAccount.AccountNumber;
			hikau[3, 0] = contact.UserID;
			BACSegment temp = FindDIKKS(executingAccount);
			// The balance fields are copied from the cached overview segment, not read from the
			// transactions page.
			hikau[2, 3] = temp[2, 3];
			hikau[2, 4] = DateTime.Now;
			hikau[2, 2] = temp[2, 2];
			hikau[2, 1] = temp[2, 1];
			
			// The button id is built from the first four and the last four characters of the
			// account number (a shortened 10-character number "1234 7890" gives "12347890").
			currentDoc = Load(currentDoc.SafeSelectSingleNode("//input[@id='umsaetze_" + executingAccount.AccountNumber.Substring(0, 4) + executingAccount.AccountNumber.Substring(executingAccount.AccountNumber.Length - 4) + "']"));
			HandleErrors(currentDoc);
			HtmlNodeCollection trans = currentDoc.DocumentNode.SelectNodes("//table[@class='tabelleanzeige']/tbody/tr[not(contains(@id, 'blank')) and not(contains(@id, 'footer'))]");
			if (trans == null)
			{
				// This lookup for the no-transactions span does not change the outcome; the
				// exception follows either way.
				currentDoc.SafeSelectSingleNode("//span[@ui-msg='No transactions found']");
				throw new LookupException("No Transactions",
					"No transactions were found");
			}

			// count only advances for rows that are kept, so entries are numbered buchung1,
			// buchung2 and so on with no gaps.
			int count = 1;
			
			foreach (var tran in trans)
			{
				HtmlNode valutaNode = tran.SelectSingleNode("td[1]");

				// Columns are read by position: td1 value date, td2 booking date, td3 text, td5
				// value, td6 amount and td7 running balance.
				if (valutaNode != null) {
					var date = Utilities.ParseDate(tran.SelectSingleNode("td[2]").InnerText.Trim());
					// Rows whose booking date does not parse are skipped without using a number.
					if (!date.HasValue) continue;

					// DateTime.MinValue for a bound means that side is not filtered; both bounds
					// are inclusive.
					if (startDate != DateTime.MinValue && date < startDate) continue;
					if (endDate != DateTime.MinValue && date > endDate) continue;

					var description = tran.SelectSingleNode("td[3]").InnerText.Trim();
					// The amount has no default currency, while the balance defaults to "EUR".
					string cur = "";
					var tryAmount = tran.SelectSingleNode("td[6]").InnerText.Trim();
					var tryValue = tran.SelectSingleNode("td[5]").InnerText.Trim();
					var tryBalance = tran.SelectSingleNode("td[7]").InnerText.Trim();

					hikau["buchung" + count, "konto"] = executingAccount.AccountNumber;
					hikau["buchung" + count, "datum"] = date;
					hikau["buchung" + count, "valuta"] = Utilities.ParseDate(valutaNode.InnerText);

					if (!string.IsNullOrEmpty(tryValue))
						hikau["buchung" + count, "wert"] = Utilities.ParseDecimal(tryValue);

					decimal? amount = Utilities.ParseDecimal(tryAmount, ref cur);

					if (amount.HasValue)
					{
						hikau["buchung" + count, "betrag"] = Math.Abs(amount.Value);
						hikau["buchung" + count, "currency"] = cur;
						hikau["buchung" + count, "bdmk"] = amount.Value < 0 ? "D" : "C";
					}

					string balanceCur = "EUR";
					decimal? balance = Utilities.ParseDecimal(tryBalance, ref balanceCur);

					if (balance.HasValue)
					{
						hikau["buchung" + count, "saldobetrag"] = Math.Abs(balance.Value);
						hikau["buchung" + count, "saldocurrency"] = balanceCur;
						hikau["buchung" + count, "saldobdmk"] = balance.Value < 0 ? "D" : "C";
					}
					
					// The decoded text is wrapped to 80-character lines. At most four are kept,
					// and missing ones are filled with a single space.
					string[] text = Utilities.WrapText(Tools.ConvertStringToHBCI(Utilities.HtmlDecode(description), true), 80);
					hikau["buchung" + count, "Buchungstext1"] = text.Length > 0 ? text[0] : " ";
					hikau["buchung" + count, "Buchungstext2"] = text.Length > 1 ? text[1] : " ";
					hikau["buchung" + count, "Buchungstext3"] = text.Length > 2 ? text[2] : " ";
					hikau["buchung" + count, "Buchungstext4"] = text.Length > 3 ? text[3] : " ";
					hikau["buchung" + count, "nachsichtig"] = true;
										
					count++;
				}
			}
			
			hikau.Verify();
			transaction.ResponseSegments.Add(hikau);
		}
		
		private void HandleErrors(HtmlAgilityPack.HtmlDocument doc)
		{
			// Any node with error styling throws, unless its text contains one of the two
			// tolerated phrases. The second phrase is built from a character code.
			HtmlNodeCollection avClass = doc.DocumentNode.SelectNodes("//*[@class='fehler' or contains(@class, 'alert') or @id='error']");
			if (avClass != null)
			{
				foreach (var tn in avClass)
				{
					if ((tn.InnerText.Contains("nicht korrekt") == false) && (tn.InnerText.Contains("Falsche Ums"+(char)228+"tze") == false))
					{
						throw new LookupException("Failed", tn.InnerText);
					}
				}
			}
			
			HtmlNodeCollection msgNodes = doc.DocumentNode.SelectNodes("//span[@class='frm_val']");
			if (msgNodes == null)
			{
				// The strong-in-paragraph nodes are read only when the page has no frm_val spans.
				msgNodes = doc.DocumentNode.SelectNodes("//p//strong");
			}

			if (msgNodes != null)
			{
				string fullMessage = "";
				foreach (var node in msgNodes)
				{
					var line = Utilities.HtmlDecode(node.InnerText.Trim().Replace("&nbsp;", " "));
					if (line.Contains("Falsche Ums") == false)
					{
						// A bare "Hinweis" or "Meldung" heading replaces the message with a
						// generic one.
						if ((line == "Hinweis") || (line == "Meldung"))
						{
							fullMessage = "Wrong HTML response";
						}
						else
						{
							fullMessage += line;
						}
					}
	
					// The check sits inside the loop, so the first node that gives non-empty text
					// throws. Empty lines are passed over.
					if (fullMessage.Length > 0)
					{
						throw new LookupException("Message from bank", fullMessage);
					}
				}
			}
		}

		public override List<ParameterInfo> Parameters
		{
			get
			{
				// Exposes one secret parameter, the PIN. It must be at least six digits, and the
				// field accepts up to 15 characters.
				return new List<ParameterInfo> {
					new ParameterInfo() { ID = "password", Name = "password", Info="PIN", Type = ParameterType.Text, MinLength = 0, MaxLength = 15, Pattern = new Regex(@"^([0-9]{6,})$"), ShowCrypted = true, IsPassword = true }
				};
			}
		}
	}
}
