/*
 * Answers balance, turnover and statement requests for one account by scraping the bank's web
 * portal and adding the results as BACSegment objects to transaction.ResponseSegments. Balances
 * come from the AccountSegments cache, keyed by account ID. ExecuteHKKAZ needs that cache filled
 * before it runs, because it turns the cached balance into the statement's closing balance.
 * ExecuteDKKKU and ExecuteHKKAZ share one page flow: load /mbp, switch to the account if it is not
 * shown, set a date range, then read the export link into a CsvDocument whose row 0 is never read
 * as a booking. Failures either set a failure acknowledgement on the transaction or throw
 * KeyValueException.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

using VELSAFEN.Net.Swift;
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using Errors;

#pragma warning disable 1591

using KeyValueException = ErrorDetails.DetailedException;
namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
	{
        /// <summary>
        /// Serves balances from the AccountSegments cache without loading any page, returning
        /// either every cached segment or the one stored under the executing account's ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ExecuteHKSAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts)
        {
			// An empty cache sets the failure acknowledgement, but execution carries on. With
			// allAccounts nothing is then added; otherwise the lookup below throws.
			if (AccountSegments.Count == 0)
			{
				transaction.Acknowledgement = Acknowledgement(Codes.FEHLER_BEI_DER_DURCHFHRUNG_DES_AUFTRAGS, new string[2, 2]
				{
					{
						BACLanguage.ERRORTEXT,
						"FEHLER BEI DER DURCHFÜHRUNG DES AUFTRAGS"
					},
					{
						BACLanguage.ACKNOWLEDGEMENT,
						"Leider ist ein interner Fehler aufgetreten. Bitte probieren Sie es nochmal, und wenden Sie sich bei weiteren Fehlschlägen an Ihre Bank."
					}
				});
			}

			if (allAccounts)
			{
				// Adds one response segment per cached account, in the dictionary's enumeration
				// order.
				foreach (BACSegment bacSegment in this.AccountSegments.Values)
				{
					transaction.ResponseSegments.Add(bacSegment);
				}
				return;
			}

			try
			{
				BACSegment bascSegment = this.AccountSegments[executingAccount.AccountId];
				transaction.ResponseSegments.Add(bascSegment);
			}
			catch (KeyNotFoundException)
			{
				// Only a missing key is translated here. The message carries account number,
				// subaccount number and account ID so the unmatched entry can be traced.
				throw new KeyValueException(Codes.KONTO_OHNE_SALDO, "KONTO OHNE SALDO", "Für das Konto mit der Kontonummer '" + executingAccount.AccountNumber + ":" + executingAccount.SubAccountNumber + "' und der KontoID '" + executingAccount.AccountId + "' konnte kein HISAL Saldo geladen werden");
			}
        }

		/// <summary>
		/// Builds one HKUMS segment for the executing account, holding the current balance from the
		/// page plus one "Entry" group per exported booking row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
		{
			// Each call starts from a freshly loaded /mbp page, so the account selection and the
			// period form below act on a known starting page.
			currentDoc = ValidateDocument(Load(BaseUrl + "/mbp"));
			CommerzbankScraper.FormNavigator navigate = new CommerzbankScraper.FormNavigator(this, currentDoc, CommerzbankScraper.ReferrerUrl, false);
			// The identifier prefers the IBAN and strips every run of non-alphanumeric characters,
			// so "DE12 3456-7890" becomes "DE1234567890". It is then matched against the table
			// text and row ids.
			string b = Regex.Replace((string.IsNullOrEmpty(executingAccount.IBAN))?executingAccount.AccountNumber:executingAccount.IBAN, "[^0-9a-zA-Z]+", "").Trim();
			HtmlNode htmlNode = this.currentDoc.SafeSelectSingleNode("//form[contains(@id, 'uiKat1Slot1formVerrechnungskonten')]");
			// Skips the account switch when the result table already shows this account; otherwise
			// it clicks the row whose id contains the identifier.
			if (!htmlNode.SafeSelectSingleNode("//table[contains(@id, 'uiKat1Slot1formVerrechnungskonten:ergVerrechnungskonten')]").InnerText.Contains(b))
			{
				HtmlNode node = htmlNode.SafeSelectSingleNode("//tr[contains(@id, '" + b + "')]");
				this.currentDoc = navigate.ButtonClick(node.Id, "Konto wählen");
			}
			if (startDate.Equals(DateTime.MinValue))
			{
				// A missing start date falls back to a day count read from bpdSegment[294, 4], so
				// a value of 90 gives midnight 90 days before today. Convert.ToInt32 throws on a
				// non-numeric value.
				startDate = DateTime.Today.Subtract(new TimeSpan(Convert.ToInt32(bpdSegment[294, 4]), 0, 0, 0));
			}
			if (endDate.Equals(DateTime.MinValue))
			{
				// The end default is DateTime.Now, which keeps the time of day, unlike the start
				// default.
				endDate = DateTime.Now;
			}
			HtmlRadioButtonGroup htmlRadioButtonGroup = new HtmlRadioButtonGroup(this.currentDoc.SafeSelectNodes("//td[contains(@class, 'zeitraumTd')]/fieldset"));
			// Radio button index 1 is selected and the form is submitted with "Weiter" before the
			// two date boxes are filled on the page that comes back.
			htmlRadioButtonGroup.SelectRadioButton(1);
			this.currentDoc = new CommerzbankScraper.FormNavigator(this, this.currentDoc, CommerzbankScraper.ReferrerUrl, false).ButtonClick("uiKat1Slot1formZeitraum:weiter", "Weiter");
			// Dates are written with the "d" format, which is the current culture's short date
			// pattern, so the text sent depends on the thread culture.
			this.currentDoc = new CommerzbankScraper.FormNavigator(this, this.currentDoc, CommerzbankScraper.ReferrerUrl, false).SelectTextbox("uiKat1Slot1formZeitraum:zeitRadio_input_0_3", "uiKat1Slot1formZeitraum", PeriodSelector, this.startTechnicalId, startDate.ToString("d"));
			this.currentDoc = new CommerzbankScraper.FormNavigator(this, this.currentDoc, CommerzbankScraper.ReferrerUrl, false).SelectTextbox("uiKat1Slot1formZeitraum:zeitRadio_input_0_7", "uiKat1Slot1formZeitraum", PeriodSelector, this.endTechnicalId, endDate.ToString("d"));
			CsvDocument csvDocument = new CommerzbankScraper.TransactionTableParser(this, this.currentDoc.SafeSelectSingleNode("//a[contains(@id, 'export-link')]")).ReadTable();
			// The loop below starts at row 1, so fewer than two rows means there is no booking to
			// report. The request then ends with a failure acknowledgement and no segment.
			if (csvDocument.RowsCount < 2)
			{
				transaction.Acknowledgement = Acknowledgement(Codes.FEHLER_BEI_DER_DURCHFHRUNG_DES_AUFTRAGS, new string[2, 2]
				{
					{
						BACLanguage.ERRORTEXT,
						"FEHLER BEI DER DURCHFÜHRUNG DES AUFTRAGS"
					},
					{
						BACLanguage.ACKNOWLEDGEMENT,
						"Leider ist ein interner Fehler aufgetreten. Bitte probieren Sie es nochmal, und wenden Sie sich bei weiteren Fehlschlägen an Ihre Bank."
					}
				});
				return;
			}
			BACSegment bacSegment = new BACSegment("HKUMS", bpdSegment.Version);
			bacSegment[1, 1] = executingAccount.AccountNumber;
			bacSegment[3, 1] = executingAccount.AccountNumber;
			bacSegment[4, 1] = this.contact.UserID;
			// The balance span appears under one of two ids. The first lookup uses
			// SelectSingleNode, which returns null when nothing matches, so the second id can be
			// tried.
			HtmlNode htmlNode2 = this.currentDoc.DocumentNode.SelectSingleNode("//span[contains(@id, 'uiKat1Slot1formKontoauswahl:opAnzeige_pto')]");
			if (htmlNode2 == null)
			{
				htmlNode2 = this.currentDoc.SafeSelectSingleNode("//span[contains(@id, 'uiKat1Slot1formKontoauswahl:uiKat1Slot1formKontoauswahl_raus:opAnzeige_pto')]");
			}
            string indumpt = htmlNode2.InnerText.Trim();
			string currencyCode = "";
			// ParseDecimal also fills currencyCode from the balance text, and that currency is
			// reused for every entry below.
			decimal? num = Utilities.ParseDecimal(indumpt, ref currencyCode);
			if (num == null)
			{
				throw new KeyValueException("Kontoumsatz kann nicht ausgelesen werden, anderes Format.");
			}
			bacSegment["Balance", "Currency"] = currencyCode;
			bacSegment["Balance", "Date"] = DateTime.Now;
			// Amounts are stored unsigned with a separate indicator. A parsed -50 becomes Value 50
			// with SOLL; 0 or more becomes HABEN.
			bacSegment["Balance", "Value"] = Math.Abs(num.Value);
			bacSegment["Balance", "Indicator"] = ((num.Value < 0m) ? BACSaldo.SOLL : BACSaldo.HABEN);
			for (int i = 1; i < csvDocument.RowsCount; i++)
			{
				string text = "Entry" + i;
				string b2 = csvDocument[i, "Auftragskonto"];
				// An empty Auftragskonto is accepted. Any other value must equal the account
				// number exactly, or the whole request fails.
				if (!string.IsNullOrEmpty(b2) && !executingAccount.AccountNumber.Equals(b2))
				{
					throw new KeyValueException("Unbekanntes Konto in Entry: " + b2 + " in Row " + i + "!");
				}
				bacSegment[text, "AccountNumber"] = b2;
				string inputString = csvDocument[i, "Buchungstag"];
				DateTime? dateTime = Utilities.ParseDate(inputString);
                if (dateTime == null)
                {
                    throw new KeyValueException("Unbekanntes Datum: " + inputString + " in Row " + i + "!");
                }
                bacSegment[text, "BookingDate"] = dateTime;
				// ExecutionDate takes Wertstellung, then Valuta, then falls back to Buchungstag,
				// so it fails only when the chosen column holds an unparsable value.
				if (string.IsNullOrEmpty(inputString = csvDocument[i, "Wertstellung"]))
				{
					inputString = csvDocument[i, "Valuta"];
					if (string.IsNullOrEmpty(inputString))
					{
						inputString = csvDocument[i, "Buchungstag"];
					}
				}
				dateTime = Utilities.ParseDate(inputString);
				if (dateTime == null)
				{
					throw new KeyValueException("Unbekanntes Datum: " + inputString + " in Row " + i + "!");
				}
				bacSegment[text, "ExecutionDate"] = dateTime;
				// The column key "Umsatz in " is used as written, trailing space included.
				inputString = csvDocument[i, "Umsatz in "];
				decimal? num2 = Utilities.ParseDecimal(inputString);
				if (num2 == null)
				{
					throw new KeyValueException("Unbekannter Umsatz: " + inputString + " in Row " + i + "!");
				}
				bacSegment[text, "Value"] = Math.Abs(num2.Value);
				bacSegment[text, "Currency"] = currencyCode;
				bacSegment[text, "Indicator"] = ((num2.Value < 0m)?BACSaldo.SOLL:BACSaldo.HABEN);
				// The purpose text falls back to Umsatzart when Verwendungszweck is empty.
				if (string.IsNullOrEmpty(inputString = csvDocument[i, "Verwendungszweck"]))
				{
					inputString = csvDocument[i, "Umsatzart"];
				}
				// The text is HTML-decoded, converted with ConvertStringToHBCI and wrapped at 80
				// characters. Only the first four lines are kept, and each missing line is filled
				// with "0", so text wrapped into two lines leaves "0" in RemittanceInfo3 and
				// RemittanceInfo4.
				string[] array = Utilities.WrapText(Tools.ConvertStringToHBCI(Utilities.HtmlDecode(inputString), true), 80);
				if (array.Length != 0)
				{
					bacSegment[text, "RemittanceInfo1"] = array[0];
				}
				else
				{
					bacSegment[text, "RemittanceInfo1"] = "0";
				}
				if (array.Length > 1)
				{
					bacSegment[text, "RemittanceInfo2"] = array[1];
				}
				else
				{
					bacSegment[text, "RemittanceInfo2"] = "0";
				}
				if (array.Length > 2)
				{
					bacSegment[text, "RemittanceInfo3"] = array[2];
				}
				else
				{
					bacSegment[text, "RemittanceInfo3"] = "0";
				}
				if (array.Length > 3)
				{
					bacSegment[text, "RemittanceInfo4"] = array[3];
				}
				else
				{
					bacSegment[text, "RemittanceInfo4"] = "0";
				}
				bacSegment[text, "Verified"] = true;
			}
			// Verify runs once, after all entries are set and before the segment joins the
			// response.
			bacSegment.Verify();
			transaction.ResponseSegments.Add(bacSegment);
		}

		/// <summary>
		/// Produces a HISAL segment holding a BACSwiftStatement built from the exported bookings
		/// and the cached balance, so the account must already be in AccountSegments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts, DateTime startDate, DateTime endDate)
		{
			decimal currentCreditBalance2;
			string currentCreditBalanceCurrency2;
			try
			{
				BACSegment bascSegment = this.AccountSegments[executingAccount.AccountId];
                // The cached value is unsigned, so the sign is restored from the indicator: Value
                // 50 with SOLL becomes -50.
                string currentCreditBalanceIndicator = bascSegment["Balance", "Indicator"] as string;
				currentCreditBalance2 = (decimal)bascSegment["Balance", "Value"];
				if (currentCreditBalanceIndicator == BACSaldo.SOLL)
				{
					currentCreditBalance2 = Decimal.Negate(currentCreditBalance2);
				}
				currentCreditBalanceCurrency2 = bascSegment["Balance", "Currency"] as string;
			}
			catch (KeyNotFoundException)
			{
				// Thrown before any page is loaded, so an uncached account fails without
				// contacting the portal.
				throw new KeyValueException(Codes.KONTO_OHNE_SALDO, "KONTO OHNE SALDO", "Für das Konto mit der Kontonummer '" + executingAccount.AccountNumber + ":" + executingAccount.SubAccountNumber + "' und der KontoID '" + executingAccount.AccountId + "' konnte kein HISAL Saldo geladen werden");
			}
			
			this.currentDoc = ValidateDocument(Load(this.BaseUrl + "/mbp"));
			CommerzbankScraper.FormNavigator navigate = new CommerzbankScraper.FormNavigator(this, this.currentDoc, CommerzbankScraper.ReferrerUrl, false);
            string indumpt = Regex.Replace(string.IsNullOrEmpty(executingAccount.IBAN) ? executingAccount.AccountNumber : executingAccount.IBAN, "[^0-9a-zA-Z]+", "").Trim();
			HtmlNode node = this.currentDoc.SafeSelectSingleNode("//form[contains(@id, 'uiKat1Slot1formVerrechnungskonten')]");
			if (!node.SafeSelectSingleNode("//table[contains(@id, 'uiKat1Slot1formVerrechnungskonten:ergVerrechnungskonten')]").InnerText.Contains(indumpt))
			{
				HtmlNode node2 = node.SafeSelectSingleNode("//tr[contains(@id, '" + indumpt + "')]");
				this.currentDoc = navigate.ButtonClick(node2.Id, "Konto wählen");
			}
			// flag becomes true only for a 16-character account number whose selection element
			// text lacks "raus"; in that case the period form is left untouched.
			bool flag = false;
			if (executingAccount.AccountNumber.Length == 16)
			{
				flag = !this.currentDoc.SafeSelectSingleNode("//*[contains(@id, 'uiKat1Slot1formKontoauswahl:ergKontoauswahl_raus')]").InnerText.Contains("raus");
			}
			string nodeId;
			// The period form is filled unless the setting equals exactly "false", so a null
			// setting still fills it. When the form is skipped, the dates are only defaulted for
			// the statement, and the page keeps whatever period it shows.
			if (!flag && !"false".Equals(BACConfig.CommerzbankScraperRestrictHKKAZInterval))
			{
				HtmlRadioButtonGroup htmlRadioButtonGroup = new HtmlRadioButtonGroup(this.currentDoc.SafeSelectNodes("//td[contains(@class, 'zeitraumTd')]/fieldset"));
				htmlRadioButtonGroup.SelectRadioButton(1);
				nodeId = htmlRadioButtonGroup.GetSelectedNode().Id;
				// The button id is the selected radio node's id minus its last two characters, so
				// "x:radio:1" gives "x:radio".
				this.currentDoc = navigate.ButtonClick(nodeId.Substring(0, nodeId.Length - 2), "Weiter");
				if (startDate.Equals(DateTime.MinValue))
				{
					startDate = DateTime.Today.Subtract(new TimeSpan(Convert.ToInt32(bpdSegment[294, 4]), 0, 0, 0));
				}
				if (endDate.Equals(DateTime.MinValue))
				{
					endDate = DateTime.Now;
				}
				// Unlike ExecuteDKKKU, one navigator is reused for the click and both date
				// entries.
				this.currentDoc = navigate.SelectTextbox("uiKat1Slot1formZeitraum:zeitRadio_input_0_3", "uiKat1Slot1formZeitraum", PeriodSelector, this.startTechnicalId, startDate.ToString("d"));
				this.currentDoc = navigate.SelectTextbox("uiKat1Slot1formZeitraum:zeitRadio_input_0_7", "uiKat1Slot1formZeitraum", PeriodSelector, this.endTechnicalId, endDate.ToString("d"));
			}
			else
			{
				if (startDate.Equals(DateTime.MinValue))
				{
					startDate = DateTime.Today.Subtract(new TimeSpan(Convert.ToInt32(bpdSegment[294, 4]), 0, 0, 0));
				}
				if (endDate.Equals(DateTime.MinValue))
				{
					endDate = DateTime.Now;
				}
			}
			this.ValidateCurrentPage();
			CsvDocument csvDocument = new CommerzbankScraper.TransactionTableParser(this, this.currentDoc.SafeSelectSingleNode("//a[contains(@id, 'export-link')]")).ReadTable();
			// Same rule as in ExecuteDKKKU: with no row after row 0, the request gets a failure
			// acknowledgement and no segment.
			if (csvDocument.RowsCount < 2)
			{
				transaction.Acknowledgement = Acknowledgement(Codes.FEHLER_BEI_DER_DURCHFHRUNG_DES_AUFTRAGS, new string[2, 2]
				{
					{
						BACLanguage.ERRORTEXT,
						"FEHLER BEI DER DURCHFÜHRUNG DES AUFTRAGS"
					},
					{
						BACLanguage.ACKNOWLEDGEMENT,
						"Leider ist ein interner Fehler aufgetreten. Bitte probieren Sie es nochmal, und wenden Sie sich bei weiteren Fehlschlägen an Ihre Bank."
					}
				});
				return;
			}
			// endDate becomes the statement's closing date, and the signed cached balance becomes
			// its closing amount.
			BACSwiftStatement bacswiftStatement = this.BuildSwiftStatement(csvDocument, startDate, endDate, executingAccount, currentCreditBalance2, currentCreditBalanceCurrency2);
			BACSegment bacSegment = new BACSegment("HISAL", bpdSegment.Version);
			bacSegment["Statement", 1] = bacswiftStatement;
			bacSegment.Verify();
			transaction.ResponseSegments.Add(bacSegment);
		}

		/// <summary>
		/// Fills the fixed header fields of a BACSwiftStatement and hands the parsed lines to
		/// FillStatement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BACSwiftStatement BuildSwiftStatement(CsvDocument CsvDocument1, DateTime startDate, DateTime endDate, BACAccount executingAccount, decimal currentCreditBalance, string currentCreditBalanceCurrency)
		{
			BACSwiftStatement bacswiftStatement = new BACSwiftStatement();
			// The identification code joins bank code and account number with a colon, so bank
			// code 100 and account 42 give "100:42".
			bacswiftStatement.AccountIdentificationCode = this.contact.BankCode + ":" + executingAccount.AccountNumber;
			// The statement number and the reference are fixed values, giving one statement per
			// request.
			bacswiftStatement.StatementNumber = "1";
			bacswiftStatement.TransactionReferenceNumber = "NONREF";
			// Opening and closing currencies both use the cached balance currency. Only the
			// closing amount and date are set before FillStatement, which receives startDate,
			// endDate and the lines from ParseStatementLines.
			bacswiftStatement.OpeningBalanceCurrencyCode = currentCreditBalanceCurrency;
			bacswiftStatement.ClosingBalanceCurrencyCode = currentCreditBalanceCurrency;
			bacswiftStatement.ClosingBalanceDate = endDate;
			bacswiftStatement.ClosingBalanceAmount = currentCreditBalance;
			BACWebScraper.FillStatement(this.ParseStatementLines(CsvDocument1, executingAccount, bacswiftStatement), bacswiftStatement, startDate, endDate);
			return bacswiftStatement;
		}
	}
}
