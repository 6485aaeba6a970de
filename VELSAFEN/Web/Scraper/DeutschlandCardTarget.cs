/*
 * Scrapes a loyalty-card web account and returns its point balance or booking history as XML, and
 * parses that XML back into turnover objects. Balance and Turnover both call Authenticate first,
 * which signs in through the site's login form and stores the overview page's refresh element in
 * uri_uebersicht. Logoff later loads that element and then calls Reset. Turnover hooks a response
 * handler onto PostResponse so each page load writes the raw JSON body into a captured variable.
 * It then walks backwards month by month, passing each body to AppendTransaction until the data
 * runs out or is older than the requested start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
namespace VELSAFEN.Web.Scraper {
	public class DeutschlandCardTarget : Target {
		public class DeuschlandCardTargetException : ApplicationException {
			public DeuschlandCardTargetException(string text) : base(text) { }
		}
		private HtmlNode uri_uebersicht;
		public DeutschlandCardTarget() {
			// ElementsFlags is a static dictionary shared by all HtmlAgilityPack parsing in the
			// process. Removing the key first stops Add from throwing on a duplicate key when this
			// target is constructed more than once.
			HtmlNode.ElementsFlags.Remove("nobr");
			HtmlNode.ElementsFlags.Add("nobr", HtmlElementFlag.CanOverlap);
		}
		public override string ID { get { return "4EACJ43VARF45Z5"; } }
		public override string Name { get { return "deutschland.card (account)"; } }
		/// <summary>
		/// The username must be 5 to 60 characters. The password must be 5 to 8 digits only and is
		/// marked as a password that is shown encrypted.
		/// </summary>
		public override List<ParameterInfo> Parameters {
			get {
				return new List<ParameterInfo> {
					new ParameterInfo() { ID="username", Name="username", Type=ParameterType.String, MinLength=5,MaxLength=60, Pattern = new Regex(@"[A-Za-z0-9_\-\.@]+")	, ShowCrypted = false, IsPassword = false },
					new ParameterInfo() { ID="password", Name="password", Type=ParameterType.String, MinLength=5,MaxLength=8, Pattern = new Regex(@"^\d+$")	, ShowCrypted = true, IsPassword = true}
				};
			}
		}
		public override List<Transaction> Transactions {
			get {
				// GetTurnover takes one extra date in dd.MM.yyyy form, which is exactly 10
				// characters.
				var turnoverParameters = new ParameterInfo() { ID="fromDate",Name="Datum vom",Type=ParameterType.Date,MinLength=10,MaxLength=10, Pattern = new Regex(@"\d{2}\.\d{2}\.\d{4}")			, ShowCrypted = false, IsPassword = false };
				return new List<Transaction> {
					new Transaction(){ Name="GetBalance" },
					new Transaction(){ Name="GetTurnover", AdditionalParameters = new List<ParameterInfo>() { turnoverParameters} }
				};
			}
		}
		/// <summary>
		/// Returns false with loginError filled in when the JSON login reply reports failure, when
		/// the overview page has no refresh element, or when a DeuschlandCardTargetException is
		/// thrown. In every other case doc holds the last page that was loaded.
		/// </summary>
		private bool Authenticate(Hashtable parameters, out HtmlDocument doc, out string loginError) {
			loginError = "Fehler bei der Authentifizierung: ";
			doc = null;
			try {
				doc = Load("https://meine.deutschlandcard.de/sammelkarte/login.html");
				// When a logout link is already present, the note is added to loginError but the
				// method still ends by returning true.
				if (doc.DocumentNode.SelectSingleNode("//a[@class='logout']") != null) {
					loginError += "Sie sind bereits angemeldet";
				} else {
					doc.SafeGetElementById("username").SetAttributeValue("value", "1");
					var usernameInput = doc.SafeGetElementById("username");
					var passwordInput = doc.SafeGetElementById("loginPassword");
					var loginForm = doc.SafeGetElementById("form-login");
					var loginSubmit = loginForm.SafeSelectSingleNode("//button[@type='submit']");
					usernameInput.SetAttributeValue("value", parameters["username"].ToString());
					passwordInput.SetAttributeValue("value", parameters["password"].ToString());

					// The action_type attribute is set on the form before posting, and the reply
					// to that post is read as JSON just below.
					loginForm.SetAttributeValue("action_type", "ajax");
					doc = Post(loginForm, loginSubmit);

					// The reply must contain a boolean "success". When it is false, "errormsg" is
					// appended to the error text.
					JToken j = JsonConvert.DeserializeObject(doc.Text) as JToken;
					if (!(bool)j["success"]) {
						loginError += j["errormsg"].ToString();
						return false;
					}

					// The second argument is an absolute address, so the resulting Uri ignores
					// LastResponseUri and is that address.
					doc = Load(new Uri(LastResponseUri, @"https://meine.deutschlandcard.de/sammelkarte/uebersicht.html").AbsoluteUri);
					// This throws a BankStatusException, which the catch below does not handle, so
					// a wrong login reaches the caller of Balance or Turnover.
					checkGermanConstraintViolation(doc, "uebersicht.html");
					// This refresh element is kept in the field for Logoff to load at the end of
					// the session.
					uri_uebersicht = doc.DocumentNode.SelectSingleNode("//meta[@http-equiv='refresh']");
					if (uri_uebersicht == null) {
						return false;
					}
				}
			} catch (DeuschlandCardTargetException e) {
				loginError += ';' + e.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the "uebersicht.html" case checks anything. Any other value passes without a check.
		/// </summary>
		private void checkGermanConstraintViolation(HtmlDocument doc, string from) {
			switch (from) {
				case "uebersicht.html":
					var wrongLoginTag = doc.GetElementbyId("hrefneu_anmeldung2_hide");
					if (wrongLoginTag != null)
						throw new BankProtocol.BankStatusException("LoginError", "Prüfen Sie Benutzername und Passwort!");
					break;
				default:
					break;
			}
		}
		public override string Balance(Hashtable parameters) {
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode nodeRoot = xmlDoc.CreateElement("DeutschlandCardBalanaceResponse");
			xmlDoc.AppendChild(nodeRoot);
			xmlDoc.InsertBefore(xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null), nodeRoot);

			var doc = new HtmlDocument();
			string loginError = null;
			if (!Authenticate(parameters, out doc, out loginError)) {
				string status = "Error";
				// A login error containing this site text is reported with the status "Connection
				// Error" instead of "Error".
				if (loginError.Contains("Ihre Anfrage konnte nicht bearbeitet werden!")) {
					status = "Connection Error";
				}
				AppendStatus(xmlDoc, "AccountResponse", loginError, status);
				return xmlDoc.InnerXml;
			}
			// Keeps the first run of digits, dots and commas, so "1.234 Punkte" becomes "1.234".
			string balance = Regex.Match(doc.SafeSelectSingleNode("//*[@class='total-points']").InnerText, @"[0-9\.,]+").Value;
			nodeRoot.AppendChild(xmlDoc.CreateElement("Amount")).InnerText = Utilities.FormatLoyaltyProgramAmount(balance);
			nodeRoot.AppendChild(xmlDoc.CreateElement("Currency")).InnerText = ID;
			AppendStatus(xmlDoc, "AccountResponse", "Datenabruf erfolgreich");
			Logoff(doc);
			return xmlDoc.InnerXml;
		}

		public override string Turnover(Hashtable parameters) {
			XmlDocument xmlDoc = new XmlDocument();

			DateTime? fromDate = null;
            if (parameters.ContainsKey("fromDate"))
            {
                fromDate = Utilities.ParseDate(parameters["fromDate"].ToString());
            }

			DateTime? toDate = null;
            if (parameters.ContainsKey("toDate"))
            {
                toDate = Utilities.ParseDate(parameters["toDate"].ToString());
            }

            // A start date in the future is rejected before any request is sent.
            if (fromDate.HasValue && fromDate > DateTime.Now)
            {
                throw new BankProtocol.BankStatusException("", "Das Startdatum muss in der Vergangenheit liegen.");
            }

			try {
				XmlNode nodeRoot = xmlDoc.CreateElement("DeutschlandCardTurnoverResponse");
				xmlDoc.AppendChild(nodeRoot);
				xmlDoc.InsertBefore(xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null), nodeRoot);

				var doc = new HtmlDocument();
				string loginError = null;
				if (!Authenticate(parameters, out doc, out loginError)) {
					string status = "Error";
					if (loginError.Contains("Ihre Anfrage konnte nicht bearbeitet werden!")) {
						status = "Connection Error";
					}
					AppendStatus(xmlDoc, "AccountResponse", loginError, status);
					return xmlDoc.InnerXml;
				}
				// When a start date is given, the current point total is added as TotalPoints with
				// the target ID as its currency.
				if (parameters.Contains("fromDate")) {
					var balance = doc.SafeSelectSingleNode("//*[@class='total-points']");
					if (balance != null) {
						var s = Regex.Match(balance.InnerText, @"[0-9\.,]+").Value;
						//now add balance again
						var totalPoints = xmlDoc.CreateElement("TotalPoints");
						nodeRoot.AppendChild(totalPoints).InnerText = Utilities.FormatLoyaltyProgramAmount(s);
						totalPoints.SetAttribute("Currency", ID);
					}
				}

				doc = Load("https://meine.deutschlandcard.de/statistik/laden.html");

				// Each request URL is the base link plus an end date in dd.MM.yyyy form plus
				// link2. link2 is "&von=" followed by the start date in yyyy-MM-dd form, or
				// nothing when there is no start date.
				var link = "meine_umsaetze.html?langname-von=";
				var link2 = "&von=";
				if (fromDate.HasValue)
					link2 += fromDate.Value.ToString("yyyy-MM-dd");

				string post = null;
				// Runs on each response and leaves its body in post for the loop to read. This one
				// fixed body is treated as having no data.
				HtmlWeb.PostResponseHandler PostResponseHandler = delegate(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer) {
					post = new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();

					if (post == "<b>&Auml;nderung des Geltungsbereiches</b> erfolg")
					{
						post = null;
					}

					CryptoTrace.AppendNameValueCrLf(traceBuffer, "Response content type", response.ContentType, false);
					CryptoTrace.AppendNameValueCrLf(traceBuffer, "$.aktionen[*].buchungen[*]", post, true);
				};
				PostResponse += PostResponseHandler;

				var IDs = new List<string>();
				try {
					// With no start date, the loop goes back from now in one-month steps until it
					// passes three months ago. Each request asks for data up to one month after
					// the current step.
					var start = fromDate ?? DateTime.Now.AddMonths(-3);
					for (var month = DateTime.Now; month > start; month = month.AddMonths(-1)) {
						var until = month.AddMonths(1);
						doc = Load(link + until.ToString("dd.MM.yyyy") + link2);
						if (String.IsNullOrEmpty(post)) {
							break;
						}
						// Stops when a response is empty or when AppendTransaction finds a booking
						// group older than the start month.
						if (!AppendTransaction(xmlDoc, nodeRoot, post, fromDate, toDate, IDs))
							break;
					}
				} finally {
					// Unsubscribing in finally stops the handler from overwriting post on later
					// loads, even when a load throws.
					PostResponse -= PostResponseHandler;
				}
				Logoff(doc);
				AppendStatus(xmlDoc, "AccountResponse", "Datenabruf erfolgreich");
			} catch (DeuschlandCardTargetException e) {
				AppendStatus(xmlDoc, "AccountResponse", e.Message);
			}
			return xmlDoc.InnerXml;
		}

		/// <summary>
		/// Appends one XML item per transaction inside the children of each booking entry and
		/// returns false to stop paging. IDs is shared across all pages, so a group with the same
		/// id is handled only once.
		/// </summary>
		private static bool AppendTransaction(XmlDocument xmlDoc, XmlNode nodeRoot, string post, DateTime? fromDate, DateTime? toDate, List<string> IDs) {
			foreach (JToken t in ((JsonConvert.DeserializeObject(post) as JToken).SelectTokens("$.aktionen[*].buchungen[*]")).Children<JToken>()) {
				string id = t["id"].ToString();
				if (!IDs.Contains(id)) {
					IDs.Add(id);
					if (fromDate != null && !String.IsNullOrEmpty(id)) {
						// The ID holds month and day; the group belongs to the latest such day up
						// to today.
						var id_date = DateTime.Parse(DateTime.Today.Year + "-" + id);
						// For example, if the id resolves to a day later than today, the previous
						// year is used instead.
						if (id_date > DateTime.Today)
							id_date = id_date.AddYears(-1);
						var fromDate_date = new DateTime(fromDate.Value.Year, fromDate.Value.Month, 1);
						// Compares against the first day of the start month, so a group from
						// earlier in that month still passes this test.
						if (id_date < fromDate_date) {
							return false;
						}
					}
					foreach (var transaction in t.SelectTokens(@"$..transaktionen")) {
						foreach (var transaktionItem in transaction.Children<JToken>()) {
							// When "datum" is missing or empty, the transaction date is taken from
							// "ort_datum" instead.
							string dateStr = (string)transaktionItem["datum"];
							if (String.IsNullOrEmpty(dateStr))
								dateStr = (string)transaktionItem["ort_datum"];
							var transactiondatetime = Utilities.ParseDate(dateStr);

							// When a start date is given, a transaction whose date did not parse
							// makes the comparison false and is skipped.
							if (fromDate != null && !(transactiondatetime >= fromDate))
								continue;

							if (toDate != null && transactiondatetime > toDate)
								continue;

							XmlNode item = xmlDoc.CreateElement("LoyaltyProgramTurnoverItem");
							XmlNode date = xmlDoc.CreateElement("Date");
							XmlNode note = xmlDoc.CreateElement("Terminal");
							XmlNode operation = xmlDoc.CreateElement("Operation");
							XmlNode points = xmlDoc.CreateElement("Points");
							note.InnerText = (string)transaktionItem["kartenzeichnung"];
							// Quote characters are removed and the value is parsed with the
							// scraper's shared culture. It is then written in invariant format, so
							// the XML always uses a dot as the decimal separator.
							decimal pointvalue = decimal.Parse(((string)transaktionItem["punkte"]).Replace("\"", ""), HtmlAgilityPackExtensions.HtmlWebScraper.culture);
							points.InnerText = pointvalue.ToString(CultureInfo.InvariantCulture);
							date.InnerText = transactiondatetime.Value.ToString("yyyy-MM-dd");
							operation.InnerText = (string)transaktionItem["buchungstext"];
							item.AppendChild(date);
							item.AppendChild(note);
							item.AppendChild(operation);
							item.AppendChild(points);
							nodeRoot.AppendChild(item);
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A null result gives an empty array. Otherwise the status code is checked first, and then
		/// each item's child elements are gathered into one turnover object.
		/// </summary>
		public override BACLoyalityTurnover[] ParseTurnover(string result) {
			var turnove = new List<BACLoyalityTurnover>();
			if (result != null) {
				var xmlresponse = new XmlDocument();
				xmlresponse.LoadXml(result);
				BACStorage.CheckStatusCode(xmlresponse);
				var itemscl = xmlresponse.SelectNodes("//LoyaltyProgramTurnoverItem");
				if (itemscl.Count == 0){
					itemscl = xmlresponse.SelectNodes("DeutschlandCardTurnoverResponse/LoyaltyProgramTurnoverItem");
				}

				foreach (XmlNode itemcl in itemscl) {
					if (itemcl.HasChildNodes) {
						string terminal = "";
						string sdate = "";
						string note = "";
						string points = "";
						foreach (XmlNode node in itemcl.ChildNodes) {
							switch (node.Name) {
								case "Date":
									sdate = node.InnerText;
									break;
								case "Operation":
									// The Operation text is stored in the terminal argument and
									// the Terminal text in the note argument. Each value ends with
									// a semicolon.
									terminal += node.InnerText + ";";
									break;
								case "Terminal":
									note += node.InnerText + ";";
									break;
								case "Points":
									points = node.InnerText;
									break;
							}
						}


						// The terminal text is cut to at most 378 characters.
						if (terminal.Length > 378)
							terminal = terminal.Substring(0, 378);

						turnove.Add(new BACLoyalityTurnover(points, sdate, terminal, "", note)); // description = ""
					}
				}
			}
			return turnove.ToArray();
		}

		/// <summary>
		/// Reset runs in finally, so the session is reset even when loading the refresh element
		/// throws or there is none to load.
		/// </summary>
		private void Logoff(HtmlDocument doc) {
			try {
				if (uri_uebersicht != null) {
					Load(uri_uebersicht);
				}
			} finally {
				Reset();
			}
		}
	}
}
