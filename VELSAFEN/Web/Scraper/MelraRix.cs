/*
 * Signs in to a card-account web portal with the contact's user ID and password and turns the
 * pages it reads into BACSegment responses. Login picks a login page by contact.BankCode, submits
 * the credentials and leaves the overview page in currentDoc. ProcessHKVVB reads the owner and
 * balance from that page, keeps the balance segment in hisal and the parsed amount and currency in
 * fields, so it must run before ExecuteHKSAL and ExecuteDKKKU, which reuse them. ExecuteDKKKU
 * gathers transactions from the current and earlier statement pages through ParseTransactions,
 * sorts them by booking date and writes those in range into one segment. Each page the login,
 * overview and statement steps read goes through CheckForErrors, which turns error markers into
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VELSAFEN.Net;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using static VELSAFEN.Net.Tools;
using static HtmlAgilityPackExtensions.HtmlWebScraper;
using HtmlAgilityPackExtensions;
using ErrorDetails;
using PairedMessageException = ErrorDetails.DetailedException;
using ReportException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
	public class MelraRix : BACWebScraper
	{
		/// <summary>
		/// One parsed transaction; HasBookingDate records whether the row showed a booking date and
		/// is later written out as the entry's status.
		/// </summary>
		private class StatementEntry
		{
			public string Text;
			public DateTime? BookingDate;
			public DateTime? ValueDate;
			public decimal Amount;
			public bool HasBookingDate;
		}

		public const string CREDITCARD_BANKCODE = "CYNOLIN";

		/// <summary>
		/// Static, so all instances share it; the static constructor creates it before any instance
		/// passes it by ref to RetrieveBPDs.
		/// </summary>
		private static BACSegments bpdSegments;

		/// <summary>
		/// Built by ProcessHKVVB and returned unchanged by ExecuteHKSAL; it is null until
		/// ProcessHKVVB has run.
		/// </summary>
		protected BACSegment hisal;

		protected decimal? balance;

		/// <summary>
		/// Passed by ref to every Utilities.ParseDecimal call in ProcessHKVVB, so it holds whatever
		/// the last of those calls left in it.
		/// </summary>
		private string currency;

		public MelraRix()
		{
			RetrieveBPDs(ref bpdSegments);
			// ElementsFlags is a static dictionary shared by all HtmlAgilityPack parsing in the
			// process; the key is removed first because adding an existing key would throw.
			HtmlNode.ElementsFlags.Remove("input");
			HtmlNode.ElementsFlags.Add("input", HtmlElementFlag.CanOverlap);
			// Every request sent by this scraper skips the Expect: 100-continue handshake, so POST
			// bodies are sent without waiting for an interim reply.
			PreRequest += delegate(BACHttpWebRequest request)
			{
				request.Expect100Continue = false;
				return true;
			};
		}

		/// <summary>
		/// Several bank codes share one login page; one code always throws a not-activated message,
		/// and any code not listed throws with the INVALID_INPUT tag, so callers never get an empty
		/// URL.
		/// </summary>
		private string GetLoginUrl()
		{
			string result = "";
			switch (contact.BankCode)
			{
			case "26051555":
			case "85154000":
				result = "https://www.cynolin-visa.de/banking/menu/vr/login.do";
				break;
			case "70050000":
				result = "https://www.cynolin-visa.de/banking/menu/sparkasse/login.do";
				break;
			case "64250020":
				throw new PairedMessageException("accounts.xml", "CYNOLIN Mobility Assistance - Service - Gold Visa ist nicht aktiviert.");
			case "50051000":
			case "70501080":
				result = "https://www.cynolin-visa.de/banking/menu/ssk-bieberach/login.do";
				break;
			case "66050000":
				result = "https://www.cynolin-visa.de/banking/menu/sparkasse-votis/login.do";
				break;
			case "37052000":
				result = "https://www.cynolin-visa.de/banking/menu/sparkasse-borken/login.do";
				break;
			case "21050000":
				result = "https://www.cynolin-visa.de/banking/menu/ksk-wadern/login.do";
				break;
			default:
				throw new PairedMessageException("accounts.xml", "BankCode fehlerhaft. Bitte überprüfen!", "INVALID_INPUT");
			}
			return result;
		}

		/// <summary>
		/// Calling GetLoginUrl here means an unknown bank code fails before any request is made.
		/// The version in the message is the four parts joined without separators, so
		/// 4.0.30319.42000 prints as 403031942000.
		/// </summary>
		private void CheckTlsSupport()
		{
			if (GetLoginUrl().StartsWith("https://") && !Tools.isTLS11Or12Available())
			{
				throw new PairedMessageException("accounts.xml", "Der Kreditkarname- oder Bankdienst ist nur über https gesichert unter Nutzung von TLS 1.1 bzw. TLS 1.2. Diese Protokolle sind auf dem verwendeten System nicht verfügbar und unter Windows ab Windows 7 aufwärts verfügbar. Die installierte .Net Version ist „" + Environment.Version.Major + Environment.Version.Minor + Environment.Version.Build + Environment.Version.Revision + "“. Versuchen Sie Windows und/oder .Net zu aktualisieren oder ein anderes System zu verwenden");
			}
		}

		private static HtmlDocument CheckForErrors(HtmlDocument doc)
		{
			return CheckForErrors(doc, "accounts.xml");
		}

		/// <summary>
		/// Checks run in a fixed order and the first match throws; a document with none of the
		/// markers is returned unchanged. parameter names the field blamed for login-form errors,
		/// while the other cases always name accounts.xml.
		/// </summary>
		private static HtmlDocument CheckForErrors(HtmlDocument doc, string parameter)
		{
			if (doc == null)
			{
				throw new PairedMessageException("accounts.xml", "Null document.");
			}
			HtmlNode htmlNode = null;
			HtmlNode htmlNode2 = doc.DocumentNode.SelectSingleNode("//h1[@id='someerror']");
			htmlNode = htmlNode2;
			// Any h1 found this way has the id someerror, so the container-id tests always pass;
			// only the one restart-request text is let through without an exception.
			if (htmlNode2 != null && htmlNode.Id != "ContainerVRDirectTH" && htmlNode.Id != "ContainerEasyTH")
			{
				string text = Tools.HtmlDecode(htmlNode.InnerText.Trim());
				if (!(text == "Starten Sie den Vorgang bitte neu.\nSollte dieser Fehler erneut auftreten, versuchen Sie es bitte zu einem anderen Zeitpunkt noch einmal."))
				{
					text = text.Replace("\n", " ");
					throw new PairedMessageException(parameter, text);
				}
			}
			if (doc.DocumentNode.SelectSingleNode("//form[@id='ERROR']") != null)
			{
				htmlNode = doc.DocumentNode.SelectSingleNode("//span[@id='checkout']");
				if (htmlNode != null)
				{
					// Runs of two or more whitespace characters collapse to one space, so
					// "Fehler\n   bei" becomes "Fehler bei".
					throw new PairedMessageException("accounts.xml", Regex.Replace(Tools.HtmlDecode(htmlNode.InnerText).Trim(), "\\s{2,}", " "));
				}
				throw new PairedMessageException("accounts.xml", "Unexpected error");
			}
			if ((htmlNode = doc.DocumentNode.SelectSingleNode("//form[@name='easyloginform']")) != null)
			{
				string text2 = Regex.Replace(Tools.HtmlDecode(htmlNode.InnerText).Trim(), "\\s{2,}", " ");
				// An invalid-user-ID message moves the blame from the default parameter to the
				// signature field.
				if (text2.Contains("Die von Ihnen eingegebene Benutzerkennung ist ungültig."))
				{
					parameter = "elektr. Signatur";
				}
				// A form whose text contains "Login" or "Einloggen bestaetigen" is taken as the
				// normal login form, not an error.
				if (!text2.Contains("Login") && !text2.Contains("Einloggen bestaetigen"))
				{
					throw new PairedMessageException(parameter, text2);
				}
			}
			else
			{
				if ((htmlNode = doc.DocumentNode.SelectSingleNode("//form[@id='genericlogin']")) != null)
				{
					string text3 = Regex.Replace(Tools.HtmlDecode(htmlNode.InnerText).Trim(), "\\s{2,}", " ");
					text3 += ".";
					throw new PairedMessageException(parameter, text3);
				}
				if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@class='errors']")) != null)
				{
					throw new PairedMessageException("accounts.xml", "Sorry!  We're Down!");
				}
				if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@id='errMsg']")) != null)
				{
					throw new PairedMessageException("accounts.xml", Tools.HtmlDecode(htmlNode.InnerText).Trim());
				}
			}
			return doc;
		}

		/// <summary>
		/// Leaves currentDoc on the page reached through the last menu link, which ProcessHKVVB
		/// then reads.
		/// </summary>
		protected override void Login(BACMessage message)
		{
			CheckTlsSupport();
			currentDoc = CheckForErrors(Load(GetLoginUrl()));
			SafeSelectSingleNode(currentDoc, "//input[@id='uid']").SetAttributeValue("value", contact.UserID);
			// Pages that show one password field get the whole password; otherwise the password is
			// spread over three fields.
			HtmlNode htmlNode = currentDoc.DocumentNode.SelectSingleNode("//input[@id='pws']");
			if (htmlNode != null)
			{
				htmlNode.SetAttributeValue("value", security.getParameter("password"));
			}
			else
			{
				string text = security.getParameter("password");
				// Only a 7-digit password fits the split form: "1234567" becomes "12", "34" and
				// "567". Any other value throws against the signature field, even though
				// Parameters allows up to 20 letters or digits.
				if (text.Length == 7 && IsNumeric(text))
				{
					string value = text.Substring(0, 2);
					string value2 = text.Substring(2, 2);
					string value3 = text.Substring(4, 3);
					SafeSelectSingleNode(currentDoc, "//input[@id='pwt1']").SetAttributeValue("value", value);
					SafeSelectSingleNode(currentDoc, "//input[@id='pwt2']").SetAttributeValue("value", value2);
					SafeSelectSingleNode(currentDoc, "//input[@id='pwt3']").SetAttributeValue("value", value3);
				}
				else
				{
					throw new PairedMessageException("elektr. Signatur", "-");
				}
			}
			currentDoc = CheckForErrors(Post(currentDoc, "//input[@id='btsub']"));
			// These two markers can appear after the post without tripping CheckForErrors, so they
			// are tested separately.
			if (currentDoc.DocumentNode.SelectSingleNode("//div[@class='app-messages app-messages-error']") != null)
			{
				throw new PairedMessageException("elektr. Signatur", "Fehler bei Eingabe von User ID und Password.");
			}
			if (currentDoc.DocumentNode.SelectSingleNode("//div[@class='app-content app-next-access-action']") != null)
			{
				throw new PairedMessageException("elektr. Signatur", "Fehler bei Eingabe haben Session verwirkt.");
			}
			// The transactions link is optional; when it is absent the menu link is looked for on
			// the page the login post returned.
			HtmlNode htmlNode2 = currentDoc.DocumentNode.SelectSingleNode("//a[contains(@class,'transactions-view-transactionsview-open btn')]");
			if (htmlNode2 != null)
			{
				currentDoc = CheckForErrors(Load(htmlNode2));
			}
			if (currentDoc.DocumentNode.SelectSingleNode("//span[@id='someerror']") != null)
			{
				throw new PairedMessageException("accounts.xml", "-");
			}
			HtmlNode htmlNode3 = SafeSelectSingleNode(currentDoc, "//a[contains(@class,'menu-pane-load-distributedunits-open')]");
			currentDoc = CheckForErrors(Post(htmlNode3, ""));
		}

		/// <summary>
		/// Declares the single user-supplied parameter; its ID matches the key Login reads through
		/// security.getParameter.
		/// </summary>
		public override List<ParameterInfo> Parameters
		{
			get
			{
				return new List<ParameterInfo>
				{
					new ParameterInfo
					{
						ID = "password",
						Name = "Login-Passwort",
						Info = "Login-Passwort des Online-Banking-Zugangs bzw. der Kreditkarte",
						Type = default(ParameterType),
						MinLength = 7,
						MaxLength = 20,
						Pattern = new Regex("[a-zA-Z0-9]{7,20}"),
						ShowCrypted = true,
						IsPassword = false
					}
				};
			}
		}

		/// <summary>
		/// Follows a link on whatever page currentDoc holds, so it relies on the page left by the
		/// previous step.
		/// </summary>
		protected override void Logout(object _)
		{
			currentDoc = Load(SafeSelectSingleNode(currentDoc, "//a[contains(@class,'app-mediumaction-button')]"));
		}

		/// <summary>
		/// Adds the UPA segment and an HIVISC segment with the owner name, then builds hisal from
		/// the balance block. For example a parsed balance of -123.45 gives shift D and amount
		/// 123.45, while 50 gives shift C and amount 50.
		/// </summary>
		protected override void ProcessHKVVB(BACTransaction transHKVVB)
		{
			transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));
			BACSegment bACSegment = new BACSegment("HIVISC", 5);
			bACSegment["vop", "visaid"] = contact.UserID;
			bACSegment["vop", "kunr"] = "0";
			bACSegment["vop", "blz"] = contact.BankCode;
			bACSegment["retval", 1] = "0020::Visa-Teilnehmer beim HBCI-Server vorhanden::";
			string value = "";
			switch (contact.BankCode)
			{
			case "26051555":
			case "85154000":
				// For these two codes the page is checked again before the owner paragraph is
				// read; other codes read the panel header.
				CheckForErrors(currentDoc, "accounts.xml");
				value = SafeSelectSingleNode(currentDoc, "//p[@id='udata']").InnerText.Trim();
				break;
			case "70050000":
			default:
				value = SafeSelectSingleNode(currentDoc, "//div[@class='app-panel-header-content']").InnerText.Trim();
				break;
			}
			SetAccountOwner(bACSegment, value);
			bACSegment["balance", 1] = "D";
			bACSegment["saldo", 1] = "EUR";
			bACSegment["n", "key.description"] = "Saldo";
			bACSegment["n", "key.index"] = 1;
			bACSegment["limit", "key.description"] = "Kreditlimit";
			bACSegment["limit", "key.index"] = 1;
			transHKVVB.ResponseSegments.Add(bACSegment);
			// For this bank code, an overview without the header link is swapped for the
			// transactions view, so the balance lookups below read that page.
			if (contact.BankCode == "85154000" && currentDoc.DocumentNode.SelectSingleNode("//h2[contains(@class,'app-panel-header')]/a") == null)
			{
				currentDoc = CheckForErrors(Load(SafeSelectSingleNode(currentDoc, "//a[contains(@class,'transactions-view-transactionsview-open button small')]")));
			}
			hisal = new BACSegment("HISAL", 6);
			// The saldo element's text, with all spaces removed, becomes the visaid.
			hisal["saldo", "visaid"] = currentDoc.GetElementbyId("saldo").InnerText.Replace(" ", "");
			hisal["saldo", "kunr"] = "0";
			hisal["saldo", "blz"] = contact.BankCode;
			hisal["saldo", 1] = "3010::Es liegen keine weiteren Informationen vor::";
			HtmlNode htmlNode = SafeSelectSingleNode(currentDoc, "//span[contains(@id,'dateoutputblock')]");
			currency = "";
			balance = Utilities.ParseDecimal(htmlNode.InnerText, ref currency);
			// Balance, date and the optional booked and pending amounts must all parse; any
			// failure aborts with a ReportException.
			if (!balance.HasValue)
			{
				throw new ReportException("Ungültiges Datum");
			}
			hisal["balance", 1] = currency;
			hisal["balance", "shift"] = ((decimal)balance < 0m) ? "D" : "C";
			hisal["balance", "amount"] = Math.Abs((decimal)balance);
			hisal["balance", "currency"] = currency;
			DateTime? dateTime = Utilities.ParseDate(SafeSelectSingleNode(currentDoc, "//p[@id='outstandingdate']").InnerText);
			if (!dateTime.HasValue)
			{
				throw new ReportException("Ungültiges Datum");
			}
			hisal["balance", "date"] = dateTime;
			// booked and pending are only set when their paragraphs exist, so hisal may carry
			// neither, one or both.
			HtmlNode htmlNode2 = currentDoc.DocumentNode.SelectSingleNode("//p[@id='balanceaddsupp1']");
			if (htmlNode2 != null)
			{
				decimal? num = Utilities.ParseDecimal(htmlNode2.InnerText, ref currency);
				if (!num.HasValue)
				{
					throw new ReportException("Ungültiges Datum");
				}
				hisal["booked", "amount"] = num.Value;
				hisal["booked", "currency"] = currency;
			}
			HtmlNode htmlNode3 = currentDoc.DocumentNode.SelectSingleNode("//p[@id='balanceaddsupp2']");
			if (htmlNode3 != null)
			{
				decimal? num2 = Utilities.ParseDecimal(htmlNode3.InnerText, ref currency);
				if (!num2.HasValue)
				{
					throw new ReportException("Ungültiges Datum");
				}
				hisal["pending", "amount"] = num2.Value;
				hisal["pending", "currency"] = currency;
			}
		}

		/// <summary>
		/// Uses balance and currency left by ProcessHKVVB, then reads statement pages whose links
		/// differ by bank code.
		/// </summary>
		protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
		{
			BACSegment bACSegment = new BACSegment("HIKAZ", 1);
			bACSegment["kontonr.1", 1] = executingAccount.AccountNumber;
			bACSegment["cardid", 1] = contact.UserID;
			bACSegment["visaid", 1] = contact.UserID;
			// A null balance counts as zero, and because a comparison with null is false its shift
			// is C.
			bACSegment["kontonr", "amount"] = Math.Abs(balance ?? 0m);
			bACSegment["kontonr", "shift"] = ((balance < 0m) ? "D" : "C");
			bACSegment["kontonr", "currency"] = currency;
			bACSegment["kontonr", "date"] = DateTime.Now;
			HtmlDocument htmlDocument = null;
			switch (contact.BankCode)
			{
			case "26051555":
			case "85154000":
				htmlDocument = CheckForErrors(Load(HtmlWebScraper.SafeGetElementById(currentDoc, "easylogin")));
				break;
			case "70050000":
			default:
				htmlDocument = CheckForErrors(Load(SafeSelectSingleNode(currentDoc, "//a[contains(@class,'transactions-view-transactionsview-open button small')]")));
				break;
			}
			List<StatementEntry> list = new List<StatementEntry>();
			// A page with the no-transactions marker contributes nothing, but later statement
			// pages are still read.
			if (htmlDocument.DocumentNode.SelectSingleNode("//div[contains(@class,'no-previous-transactions')]") == null)
			{
				ParseTransactions(htmlDocument, ref list);
			}
			HtmlDocument htmlDocument2 = null;
			HtmlNode htmlNode;
			switch (contact.BankCode)
			{
			case "26051555":
			case "85154000":
				// For these two codes the forward link may be missing, and then only the first
				// page is used.
				htmlNode = currentDoc.GetElementbyId("overviewforwardbottom");
				break;
			case "70050000":
			default:
				htmlNode = SafeSelectSingleNode(currentDoc, "//a[contains(@class,'button view-checknextarrow')]");
				break;
			}
			if (htmlNode != null)
			{
				htmlDocument2 = Load(htmlNode);
				// If the loaded list page shows an error, login-form or token-error marker, older
				// statements are skipped and what was collected so far is used.
				if (htmlDocument2.DocumentNode.SelectSingleNode("//h1[@id='someerror']") == null && htmlDocument2.DocumentNode.SelectSingleNode("//form[@name='easyloginform']") == null && htmlDocument2.DocumentNode.SelectSingleNode("//span[@id='ssoTokenError']") == null)
				{
					// The row count is taken once, but rows are selected again each pass because
					// htmlDocument2 is replaced at the end of every pass.
					int count = SafeSelectNodes(htmlDocument2.DocumentNode, ".//tbody/tr").Count;
					for (int i = 0; i < count; i++)
					{
						HtmlNode htmlNode2 = SafeSelectNodes(htmlDocument2.DocumentNode, ".//tbody/tr")[i];
						string value = "";
						DateTime? dateTime = null;
						if (htmlNode2 != null)
						{
							value = htmlNode2.GetAttributeValue("value", "");
						}
						if (value != null)
						{
							dateTime = Utilities.ParseDate(value);
						}
						// Each row's value attribute is read as a date; the first row dated before
						// startDate stops the loop, so rows after it are never opened.
						if (dateTime.HasValue && dateTime < startDate)
						{
							break;
						}
						// Posting the row opens one statement, whose entries are added after those
						// already collected.
						HtmlDocument page = CheckForErrors(Post(SafeSelectNodes(htmlDocument2.DocumentNode, ".//tbody/tr")[i], ""));
						if (page != null)
						{
							List<StatementEntry> editedInsertedTransactions = new List<StatementEntry>();
							ParseTransactions(page, ref editedInsertedTransactions);
							list.AddRange(editedInsertedTransactions);
						}
						// The back arrow's submit input reloads the statement list so the next row
						// index can be selected.
						HtmlNode page2 = SafeSelectSingleNode(page, "//a[contains(@class,'button view-checkprevarrow')]");
						htmlDocument2 = CheckForErrors(Load(SafeSelectSingleNode(page2, ".//input[contains(@type,'submit')]"), page2));
					}
				}
			}
			object[] array = null;
			// An empty list throws "Keine Buchungen" below; a non-empty list with nothing in range
			// still yields a segment with no stla entries.
			if (list.Count > 0)
			{
				array = list.ToArray();
				if (list.Count > 1)
				{
					// Swaps neighbours until a full pass makes no swap, ending in ascending
					// booking-date order. A comparison with a null booking date is false, so such
					// entries are never swapped.
					bool flag = false;
					while (!flag)
					{
						flag = true;
						for (int j = 0; j < array.Length - 1; j++)
						{
							StatementEntry entry = (StatementEntry)array[j];
							StatementEntry nextEntry = (StatementEntry)array[j + 1];
							if (entry.BookingDate > nextEntry.BookingDate)
							{
								array[j] = nextEntry;
								array[j + 1] = entry;
								flag = false;
							}
						}
					}
				}
				// A minimum end date means no upper bound, so the current time is used.
				if (endDate == DateTime.MinValue)
				{
					endDate = DateTime.Now;
				}
				// Entries are numbered stla.1, stla.2 and so on only for those in range; entries
				// without a booking date fail both tests and are left out.
				int num = 1;
				object[] array2 = array;
				foreach (object obj in array2)
				{
					StatementEntry entry = (StatementEntry)obj;
					if (entry.BookingDate >= startDate && entry.BookingDate <= endDate)
					{
						bACSegment["stla." + num, "acctid"] = executingAccount.AccountNumber.Trim();
						// Both postdate and valutadate take the value date; the booking date goes
						// only to bookdate.
						bACSegment["stla." + num, "postdate"] = entry.ValueDate;
						bACSegment["stla." + num, "valutadate"] = entry.ValueDate;
						bACSegment["stla." + num, "bookdate"] = entry.BookingDate;
						bACSegment["stla." + num, "value"] = Math.Abs(entry.Amount);
						bACSegment["stla." + num, "shift"] = ((entry.Amount < 0m) ? "D" : "C");
						bACSegment["stla." + num, "currency"] = currency;
						// The text is split with a width of 80; the first four parts fill textkey,
						// primanotanr, purpose and purpose2, and a missing part becomes a single
						// space.
						string[] array3 = Utilities.SplitText(entry.Text, 80);
						if (array3.Length != 0)
						{
							bACSegment["stla." + num, "textkey"] = array3[0];
						}
						else
						{
							bACSegment["stla." + num, "textkey"] = " ";
						}
						if (array3.Length > 1)
						{
							bACSegment["stla." + num, "primanotanr"] = array3[1];
						}
						else
						{
							bACSegment["stla." + num, "primanotanr"] = " ";
						}
						if (array3.Length > 2)
						{
							bACSegment["stla." + num, "purpose"] = array3[2];
						}
						else
						{
							bACSegment["stla." + num, "purpose"] = " ";
						}
						if (array3.Length > 3)
						{
							bACSegment["stla." + num, "purpose2"] = array3[3];
						}
						else
						{
							bACSegment["stla." + num, "purpose2"] = " ";
						}
						bACSegment["stla." + num, "status"] = entry.HasBookingDate;
						num++;
					}
				}
			}
			else
			{
				throw new PairedMessageException("Kreditkartenabrechnung", "Keine Buchungen");
			}
			// Verify runs before the segment is added, so a segment is added only after Verify
			// returns.
			bACSegment.Verify();
			transaction.ResponseSegments.Add(bACSegment);
		}

		/// <summary>
		/// Returns the segment prepared during ProcessHKVVB; fAllAccounts has no effect.
		/// </summary>
		protected override void ExecuteHKSAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool fAllAccounts)
		{
			transaction.ResponseSegments.Add(hisal);
		}

		/// <summary>
		/// Always returns 0; results are added to entries. The table is found through the
		/// next-arrow link's grandparent. A row with a parseable amount in its strong tags starts a
		/// new entry, and the row after it is read as that entry's value-date row.
		/// </summary>
		private int ParseTransactions(HtmlDocument doc, ref List<StatementEntry> entries)
		{
			HtmlNode htmlNode = doc.DocumentNode.SelectSingleNode("//div[contains(@class,'no-previous-transactions')]");
			if (htmlNode != null)
			{
				// Both markers only write an encrypted trace line and return without adding
				// entries.
				CryptoTrace.WriteEncryptedLine(Ticket, Utilities.HtmlDecode(htmlNode.InnerHtml));
				return 0;
			}
			htmlNode = doc.DocumentNode.SelectSingleNode("//span[@id='MUErrorMessage']");
			if (htmlNode != null)
			{
				CryptoTrace.WriteEncryptedLine(Ticket, Utilities.HtmlDecode(htmlNode.InnerHtml));
				return 0;
			}
			HtmlNode htmlNode2 = doc.DocumentNode.SelectSingleNode("//a[contains(@class,'button view-checknextarrow')]");
			if (htmlNode2 == null)
			{
				return 0;
			}
			HtmlNodeCollection htmlNodeCollection = SafeSelectNodes(htmlNode2.ParentNode.ParentNode, ".//tbody/tr");
			StatementEntry entry = new StatementEntry();
			bool expectValueDate = false;
			foreach (HtmlNode item in htmlNodeCollection)
			{
				HtmlNodeCollection htmlNodeCollection2 = item.SelectNodes(".//td/span/strong");
				if (htmlNodeCollection2 != null)
				{
					StringBuilder stringBuilder = new StringBuilder();
					foreach (HtmlNode item2 in htmlNodeCollection2)
					{
						stringBuilder.Append(item2.InnerText.Trim());
					}
					decimal? num = Utilities.ParseDecimal(stringBuilder.ToString());
					if (num.HasValue)
					{
						entry = new StatementEntry();
						entries.Add(entry);
						entry.Amount = (decimal)num;
						string text = "";
						// An empty date cell leaves BookingDate null and HasBookingDate false,
						// which later keeps the entry out of the date filter.
						text = SafeSelectSingleNode(item, ".//span[contains(@class,'transactioncell transaction-date-cell')]").InnerHtml.Trim();
						if (!string.IsNullOrEmpty(text))
						{
							entry.BookingDate = Utilities.ParseDate(text);
							entry.HasBookingDate = true;
						}
						else
						{
							entry.HasBookingDate = false;
						}
						text = "";
						text = Regex.Replace(Tools.HtmlDecode(SafeSelectSingleNode(item, ".//div[contains(@class,'details-line-text')]").InnerText).Trim().Replace("\n", " "), "\\s{2,}", " ");
						// The detail text is collapsed to single spaces and converted with
						// ConvertStringToHBCI before it is stored.
						entry.Text = Tools.ConvertStringToHBCI(text, false);
						expectValueDate = true;
						continue;
					}
				}
				if (expectValueDate)
				{
					expectValueDate = false;
					HtmlNode htmlNode3 = item.SelectSingleNode(".//span[contains(@class,'transactioncell transaction-date-cell')]");
					if (htmlNode3 != null)
					{
						// "Valuta" is removed before parsing. When a value date parses, this row's
						// detail text is appended straight onto the entry's text, with no
						// separator.
						string text2 = htmlNode3.InnerText.Replace("Valuta", "").Trim();
						if (!string.IsNullOrEmpty(text2))
						{
							entry.ValueDate = Utilities.ParseDate(text2);
							if (entry.ValueDate.HasValue)
							{
								entry.Text += Regex.Replace(Tools.HtmlDecode(SafeSelectSingleNode(item, ".//div[contains(@class,'details-line-text')]").InnerText).Trim().Replace("\n", " "), "\\s{2,}", " ");
							}
							continue;
						}
					}
					// Reached when the follow-up row has no usable value date; the booking date is
					// then used as the value date, if there is one.
					if (entry.BookingDate.HasValue)
					{
						entry.ValueDate = entry.BookingDate;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns true only when every character is a digit; an empty string returns true, and
		/// char.IsDigit also accepts non-ASCII decimal digits. Login adds the length-7 test.
		/// </summary>
		private static bool IsNumeric(string value)
		{
			string text = value;
			foreach (char c2 in text)
			{
				if (!char.IsDigit(c2))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Creates the shared BPD list before any instance constructor runs, so RetrieveBPDs never
		/// gets a null reference.
		/// </summary>
		static MelraRix()
		{
			bpdSegments = new BACSegments();
		}
	}
}
