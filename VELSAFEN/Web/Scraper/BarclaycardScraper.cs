/*
 * Signs a user into the card portal's web banking, reads the account overview and turns its pages
 * into the segments the base scraper returns for account setup (HKVVB), balance (DKKKS) and card
 * movements (DKKKU). Login must run first, because it leaves the post-login page in both
 * currentDoc and the static overviewDoc, and ProcessHKVVB and GetEntry_DKKKS read those. Movement
 * retrieval opens one account's transaction page. It takes booked rows from a CSV download and
 * unbooked rows from HTML pages, both caught through PostResponse handlers, then sorts them by
 * booking date into one HIKAZ segment. Most loaded pages pass through HandleErrorsOnPage, which
 * follows a head-link redirect and turns known portal error markers into exceptions.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using VELSAFEN.Net;
using KeyValueException = ErrorDetails.DetailedException;
using Errors;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using StoreException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
	/// <summary>
	/// Works the portal through a single HTML document, currentDoc, which each Load or Post
	/// assignment replaces, so every XPath below refers to whatever page was stored last.
	/// </summary>
	public class BarclaycardScraper : BACWebScraper
	{
		#region member var
	
		/// <summary>
		/// Login loads this page and posts the first form found on it.
		/// </summary>
		private static readonly string URL_LOGINPAGE				= "https://www.barclaycard.de/BCD/banking/kreditkartenkonto/transaktionen/transaktionsuebersicht.jsf";
		/// <summary>
		/// Relative path to one account block; taken from the document node it finds every account
		/// row, and columns are then read from each row as table/tr/td[n]/span.
		/// </summary>
		private static readonly string XPATH_TRANSACTIONS_ROWS		= "table/tr[2]/td/div";

		/// <summary>
		/// These absolute XPaths follow the portal's fixed table nesting, so any change in that
		/// nesting makes them select nothing.
		/// </summary>
		private const string XPATH_TAN_FORM							= "/html/body/div/div/div/table/tr/td/table/tr/td[1]/div/table/tr/td/form";
		private const string XPATH_BALANCE							= "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[3]/td/table/tr/td/table/tr[2]/td[1]/table/tr[2]/td[2]/span";
		/// <summary>
		/// Serves as the form for the CSV and HTML transaction posts: its action gives the target
		/// URI, and ResetTransactionID appends hidden inputs to it.
		/// </summary>
		private const string XPATH_TRANSACTIONS_CSV					= "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[4]/td[1]/table/tr/td/table/tr/td[2]/table/img";
		/// <summary>
		/// Node handed to Load to open one account's transaction page.
		/// </summary>
		private const string XPATH_TRANSACTIONS_HTML				= "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[4]/td[2]/table/tr/td/table/tr/td[3]/table/tr/td/table/img";

		/// <summary>
		/// Logout follows this link only when the current page has it.
		/// </summary>
		private const string XPATH_LOGOUT							= "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[2]/td[3]/a";

		/// <summary>
		/// Shared by all instances; each constructor refills it through RetrieveBPDs.
		/// </summary>
		private static BACSegments BPD								= new BACSegments();

		/// <summary>
		/// A stored password that begins with 3 carries the PIN after that digit, so "3abcd1234"
		/// yields "abcd1234"; at least one character must follow the 3.
		/// </summary>
		private static Regex SecurityStringPattern					= new Regex(@"^3(?<pin>.+)$");

		/// <summary>
		/// Static, so the page reached after login (or after the TAN post) is shared between
		/// instances and is kept while currentDoc moves on; GetEntry_DKKKS reads balances from it.
		/// </summary>
		private static HtmlDocument overviewDoc;

		#endregion
		
		#region ctor

		public BarclaycardScraper() : base()
		{
			RetrieveBPDs(ref BPD);
			// ElementsFlags is a static HtmlAgilityPack dictionary, so marking form and input as
			// CanOverlap changes parsing for every HtmlDocument in the process. Remove comes
			// before Add because Dictionary.Add throws on an existing key.
			HtmlNode.ElementsFlags.Remove("form");
			HtmlNode.ElementsFlags.Add("form", HtmlElementFlag.CanOverlap);
			HtmlNode.ElementsFlags.Remove("input");
			HtmlNode.ElementsFlags.Add("input", HtmlElementFlag.CanOverlap);
			// HtmlAgilityPack (1.11 on) ends a p where a table starts; the XPaths that run through ".../p/table" need the
			// table kept inside the p, as the portal's pages nest it.
			HtmlDocument.DisableBehaviorTagP = false;
			OverrideResponseEncoding = "UTF-8";
		}

		#endregion

		#region BACWebScraper methods

		/// <summary>
		/// Offers a single input-box parameter, PASSWORD, 8 to 20 characters, with ShowCrypted set;
		/// Login reads it through security.getParameter.
		/// </summary>
		public override List<ParameterInfo> Parameters
		{
			get
			{
				List<ParameterInfo> parameters = new List<ParameterInfo>();
				parameters.Add(new ParameterInfo()
				{
					ID				= "PASSWORD",
					Name			= "AUTH_PASS",
					Info			= "Die Auth Pin",
					Type        	= ParameterType.InputBox,
					MinLength		= 8,
					MaxLength		= 20,
					Pattern     	= new Regex("^[a-zA-Z0-9_-]{8,20}"),
					ShowCrypted		= true,
					IsPassword		= false
				});
				return parameters;
			}
		}

		/// <summary>
		/// Login runs in two steps: the credential form, then, only when the result shows a TAN
		/// image, the TAN form. Each post result is stored in both currentDoc and overviewDoc.
		/// </summary>
		protected override void Login(BACMessage message)
		{
			// Open login page
			currentDoc = HandleErrorsOnPage(Load(URL_LOGINPAGE));
			
			// Interprete login formular
			HtmlNode formNode = currentDoc.DocumentNode.SelectSingleNode("//form");
			// The credential post goes to the action of the first form on the login page.
			Uri actionUri = extractFormAction(formNode);
			// The stored value may be a plain password, a PIN with a leading 3, or a list wrapped
			// in semicolons that also carries up to three prefixed answers for the TAN step.
			string qbPassword = security.getParameter("PASSWORD");
			string mSplitSecurityString2 = null;
			string mSplitSecurityString3 = null;
			string mSplitSecurityString4 = null;
			// build login form
			FormFields fFields = new UrlEncodedFormFields(System.Text.Encoding.UTF8);
			// The page's view-state token is sent back with the post.
			fFields.Add(new FormField("com.sun.faces.VIEW", SafeSelectSingleNode(currentDoc, "//input[@name=\"com.sun.faces.VIEW\"]").GetAttributeValue("value", "")));
			fFields.Add(new FormField("j_username", contact.UserID));
			if (!string.IsNullOrEmpty(qbPassword))
			{
				Match pinMatch = SecurityStringPattern.Match(qbPassword);
				if (pinMatch.Success) {
					qbPassword = pinMatch.Groups["pin"].Value;
				}
				else if (qbPassword.StartsWith(";") && qbPassword.EndsWith(";")) {
					// Example: ";pw;x;BLZ1;BIC2;GIRO3;" splits into seven parts. The three before
					// the trailing empty part become the answer strings, and parts 1 and 2 are
					// joined again as "pw;x". With five parts or fewer, the whole string,
					// semicolons included, stays the password.
					string[]		testSplit		= qbPassword.Split(';');
					if(testSplit.Length > 5) {
						mSplitSecurityString2 = testSplit[testSplit.Length-4];
						mSplitSecurityString3 = testSplit[testSplit.Length-3];
						mSplitSecurityString4 = testSplit[testSplit.Length-2];
						qbPassword = "";
						// Rebuilds the password from part 1 up to the first answer string, putting
						// back the semicolons that Split removed between those parts.
						for (int i = 1; i < testSplit.Length-4; i++) {
							if(i>1)
								qbPassword += ';';
							qbPassword += testSplit[i];
						}
					}
				}
				fFields.Add(new SecretFormField("j_password", qbPassword));
			}
			else if (m_aTransport != null) {
				fFields.Add(new SecretFormField("j_password", ""));
				m_aTransport.AppendFormField("PASSWORD", Tools.UrlEncode("j_password"), "PASSWORD", "PIN", 0, 40);
			}
			fFields.Add(new FormField("loginForm:checkAgree", SafeSelectSingleNode(currentDoc, "//input[@name=\"loginForm:checkAgree\"]").GetAttributeValue("value", "")));
			// These fixed values reproduce a click on the login button of the form.
			fFields.Add(new FormField("loginForm:performLoginEntry", "true"));
			fFields.Add(new FormField("loginForm:JSFormSubmit", "click"));
			fFields.Add(new FormField("loginForm:j_id7", "Anmelden"));
			fFields.Add(new FormField("loginForm_SUBMIT", "1"));

			// Submit login form
			overviewDoc = currentDoc = Post(fFields, actionUri.AbsoluteUri);
			// Reassigned with the checked result, which is the redirected page when the response
			// carried a head-link redirect.
			overviewDoc = currentDoc = HandleErrorsOnPage(currentDoc);
			// Both markers mean the portal was reached but the card account cannot be used, so the
			// TAN step is not attempted.
			if (currentDoc.DocumentNode.SelectSingleNode("//p[@class=\"keinZugriffKonto\"]") != null) {
				throw new KeyValueException("InvalidConnection", "No access to card");
			}
			if (currentDoc.DocumentNode.SelectSingleNode("/html/body/div/div/div/table/tr/td[2]/table/tr/td/form/div[1]/table/tr[4]/td[1]/h2") != null) {
				throw new KeyValueException("InvalidConnection", "Technische Störung - Bitte versuchen Sie es später erneut.");
			}

			// Check for TAN request
			HtmlNode tanNode = currentDoc.DocumentNode.SelectSingleNode("//*[@name=\"tanImageForm:tanImageImage\"]");
			if (tanNode != null) {
				// The label used to pick a stored answer is the text of the node just before the
				// TAN image.
				string tanLabel = Tools.HtmlDecode(tanNode.PreviousSibling.InnerText.Trim());
				string tantext = "";

				// With a transport, the TAN is left to it and tantext stays empty in the posted
				// form.
				if (m_aTransport != null)
				{
					fFields.Add(new SecretFormField("j_password_crypt", ""));
					m_aTransport.AppendFormField("TAN", Tools.UrlEncode("j_password_crypt"), "TAN", tanLabel, 0, 40);
				}
				else
				{
					// A stored answer matches when it begins with the prefix GetSecurityPrefix
					// returns for the label. For example, label "1000" gives "BLZ", so "BLZ4711"
					// yields "4711". The strings are tried in order, and the first that matches
					// wins.
					if(mSplitSecurityString2 != null || mSplitSecurityString3 != null || mSplitSecurityString4 != null) {
						string tanPrefix = GetSecurityPrefix(tanLabel);
						if (tanPrefix != null) {
							if(mSplitSecurityString2 != null && mSplitSecurityString2.StartsWith(tanPrefix)) {
								tantext = mSplitSecurityString2.Substring(tanPrefix.Length); 
							} else if(mSplitSecurityString3 != null && mSplitSecurityString3.StartsWith(tanPrefix)) {
								tantext = mSplitSecurityString3.Substring(tanPrefix.Length); 
							} else if(mSplitSecurityString4 != null && mSplitSecurityString4.StartsWith(tanPrefix)) {
								tantext = mSplitSecurityString4.Substring(tanPrefix.Length); 
							}
						}
					}
					// With no stored answer, the user is asked through a dialog run on the main
					// thread; cancelling throws BadLogin from inside the delegate.
					if(tantext.Length == 0) {
						// Dialog field for the j_password_crypt answer, with length limits 1 to
						// 99.
						BACSecurityField field = new BACSecurityField(Tools.UrlEncode("j_password_crypt"), "CHIPTAN_OPTIC_TOKEN", tanLabel, 1, 99);
						List<BACSecurityField> aFields = new List<BACSecurityField>();
						aFields.Add(field);
						BACBanking.DialogDataProvider.RunInMainThread(delegate() {
							if (BACBanking.DialogDataProvider.QuerySecurityQuestion(Dialog == null ? IntPtr.Zero : Dialog.ParentHandle, contact,
										 aFields) == BACDialogResults.DialogCancel) {
								throw new KeyValueException("BadLogin", "No security questions");
							}
						}, new object[0]);

						if (m_aTransport == null)
						{
							if (field.Value != null)
							{
								// The dialog writes into the field object, so its value is read
								// only after RunInMainThread returns.
								tantext = field.Value.GetPlainString();
							}
							if (tantext == null)
							{
								throw new KeyValueException("BadLogin", "No security questions");
							}
						}
					}
				}

				// Interprete tan formular
				formNode = currentDoc.DocumentNode.SelectSingleNode(XPATH_TAN_FORM);
				actionUri = extractFormAction(formNode);

				// build login form
				fFields = new UrlEncodedFormFields(System.Text.Encoding.UTF8);
				fFields.Add(new FormField("com.sun.faces.VIEW", SafeSelectSingleNode(currentDoc, @"//input[@name=""com.sun.faces.VIEW""]").GetAttributeValue("value", "")));
				fFields.Add(new FormField("j_password_crypt", tantext));
				fFields.Add(new FormField("authenticationForm:checkAgree", @"true"));
				fFields.Add(new FormField("authenticationForm:performSecurityEntry", "true"));
				fFields.Add(new FormField("authenticationForm:JSFormSubmit", "click"));
				fFields.Add(new FormField("authenticationForm:j_id7", "Anmelden"));

				// Submit tan form
				overviewDoc = currentDoc = Post(fFields, actionUri.AbsoluteUri);
				// The return value is not stored, so currentDoc and overviewDoc keep the posted
				// page even when HandleErrorsOnPage loads a redirect target.
				HandleErrorsOnPage(currentDoc);
			}
		}

		/// <summary>
		/// Answers account setup with the HIUPA segment followed by one account segment per account
		/// row on currentDoc; with no rows only HIUPA is added. It relies on Login having left the
		/// overview page in currentDoc.
		/// </summary>
		protected override void ProcessHKVVB(BACTransaction transHKVVB)
		{
			BACSegment hiupaSegment = AssembleHIUPA(contact);
			transHKVVB.ResponseSegments.Add(hiupaSegment);
			
			List<BACSegment> listAccounts = GetBACAccountSegmentsByID();
			if (listAccounts != null)
			{
				foreach (BACSegment hiuapSegment in listAccounts)
				{
					transHKVVB.ResponseSegments.Add(hiuapSegment);
				}
			}
		}

		/// <summary>
		/// Builds one HIUPA segment per account row. Returns null, not an empty list, when the page
		/// has no rows.
		/// </summary>
		private List<BACSegment> GetBACAccountSegmentsByID()
		{
			HtmlNodeCollection aTransactions = SafeSelectNodes(currentDoc, XPATH_TRANSACTIONS_ROWS);
			if (aTransactions.Count == 0)
			{
				return null;
			}

			List<BACSegment> aSegments = new List<BACSegment>(aTransactions.Count);
			foreach (HtmlNode aTransaction in aTransactions)
			{
				
				BACSegment hiuapSegment = new BACSegment(BACTagDescription.RespSegIDHIUPA, 3);
				// The account number in column 1 has &nbsp; removed so it matches
				// executingAccount.AccountNumber in the balance and movement steps.
				string accountNumber = SafeSelectSingleNode(aTransaction, "table/tr/td[1]/span").InnerText.Trim();
				hiuapSegment[BACCommunicationStructureElement.CommStructureRespIDHIUPA, BACTagDescription.BPDExtendedFieldBankAccountNum] = accountNumber.Replace("&nbsp;", "");
				hiuapSegment[BACCommunicationStructureElement.CommStructureRespIDHIUPA, BACTagDescription.BPDExtendedFieldAccountID] = "AccountUnknown";
				hiuapSegment[BACCommunicationStructureElement.CommStructureContactIDHIUPA, 1] = contact.UserID;
				 
				string accBalanceRawString = "";
				// ParseDecimal is called only for the currency it writes into the ref string; the
				// parsed amount is discarded, and an empty currency falls back to EUR.
				Utilities.ParseDecimal(SafeSelectSingleNode(aTransaction, "table/tr/td[4]/span").InnerText.Trim(), ref accBalanceRawString);
				if (string.IsNullOrEmpty(accBalanceRawString))
				{
					accBalanceRawString = "EUR";
				}
				hiuapSegment[BACTagDescription.BPDExtendedFieldCurrency, 1] = accBalanceRawString;

				// The owner comes from one page-wide cell, so every account row gets the same
				// name, with "Rechnung an" and &nbsp; stripped.
				string ownerName = Tools.HtmlDecode(SafeSelectSingleNode(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[1]/td/table/tr/td/table/tr/td[2]/table/tr[2]/td[1]").InnerText).Trim();
				ownerName = ownerName.Replace("Rechnung an", "");
				ownerName = ownerName.Replace("&nbsp;", "").Trim();
				if (ownerName.Length > 27)				// Barclaycard-Cards have names that have more than 27 chars..
					ownerName = ownerName.Substring(0, 27);
				SetAccountOwner(hiuapSegment, ownerName);

				// Column 5 of the row becomes the account description.
				hiuapSegment[BACTagDescription.BPDAccountDescription, 1] = Tools.HtmlDecode(SafeSelectSingleNode(aTransaction, "table/tr/td[5]/span").InnerText).Trim();
				
				// Advertises HKKAZ and HKKAU for each account.
				Utilities.AppendTransactionsToUpd(hiuapSegment, "HKKAZ", "HKKAU");

				aSegments.Add(hiuapSegment);
			}
			return aSegments;
		}

		/// <summary>
		/// Fills a HIKAS balance segment and verifies it before it is added to the response.
		/// </summary>
		protected override void ExecuteDKKKS(BACSegment bpdSegment,
											 BACAccount executingAccount,
											 BACTransaction transaction)
		{
			BACSegment hikasSegment = new BACSegment(BACTagDescription.RespSegIDHIKAS, 1);
			GetEntry_DKKKS(hikasSegment, executingAccount);

			hikasSegment.Verify();
			transaction.ResponseSegments.Add(hikasSegment);
		}

		/// <summary>
		/// Rows come from overviewDoc, not currentDoc, because movement retrieval moves currentDoc
		/// to other pages while the login overview still holds the balances. Every row whose column
		/// 1, with &amp;nbsp; removed, equals the account number writes into the segment, so a
		/// later matching row overwrites an earlier one.
		/// </summary>
		private void GetEntry_DKKKS(BACSegment hikasSegment, BACAccount executingAccount)
		{
			hikasSegment[BACCommunicationStructureElement.RespMessageHIKAS, 1] = executingAccount.AccountNumber;
			hikasSegment[BACTagDescription.BPDExtendedFieldBankAccountNum, 1] = contact.UserID;
			string eCCurrency, currencyType;
			decimal? currentBalance;
			foreach (HtmlNode aTransaction in SafeSelectNodes(overviewDoc, XPATH_TRANSACTIONS_ROWS))
			{
				if (SafeSelectSingleNode(aTransaction, "table/tr/td[1]/span").InnerText.Trim().Replace("&nbsp;", "") == executingAccount.AccountNumber)
				{
					// Column 4 must parse, or the request fails; its magnitude, D/C flag and
					// currency are stored.
					if (!TryParseAmount(aTransaction, "table/tr/td[4]/span", out currentBalance, out currencyType, out eCCurrency))
					{
						throw new StoreException("Could not convert raw value to decimal");
					}
					hikasSegment[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldCurrency] = currentBalance;
					hikasSegment[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldCurrencyType] = currencyType;
					hikasSegment[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldCurrencyFinalCurrency] = eCCurrency;
					// The current time is written into this slot.
					hikasSegment[BACCommunicationStructureElement.RespMessageHIKAS, BACTagDescription.BPDExtendedFieldAccountPartnerBIC] = DateTime.Now;
					// Column 3 is optional: it is written to the FirmenColl group only when it
					// parses.
					if (TryParseAmount(aTransaction, "table/tr/td[3]/span", out currentBalance, out currencyType, out eCCurrency))
					{
						hikasSegment[BACTagDescription.FirmenColl, BACTagDescription.BPDExtendedFieldCurrency] = currentBalance;
						hikasSegment[BACTagDescription.FirmenColl, BACTagDescription.BPDExtendedFieldCurrencyType] = currencyType;
						hikasSegment[BACTagDescription.FirmenColl, BACTagDescription.BPDExtendedFieldCurrencyFinalCurrency] = eCCurrency;
					}
				}
			}
		}

		protected override void ExecuteDKKKU(BACSegment bpdSegment,
											 BACAccount executingAccount,
											 BACTransaction transaction,
											 DateTime startDate,
											 DateTime endDate)
		{
			// Fills a HIKAZ movements segment and verifies it before it is added to the response.
			BACSegment hikazSegment = new BACSegment(BACTagDescription.RespSegIDHIKAZ, 1);
			GetEntries_DKKKU(hikazSegment, executingAccount, transaction, startDate, endDate);

			hikazSegment.Verify();
			transaction.ResponseSegments.Add(hikazSegment);
		}

		/// <summary>
		/// Handles each account table on currentDoc whose text contains the account number. It
		/// opens the transaction page, collects booked rows from the CSV, then unbooked rows from
		/// HTML pages, and writes them with the balance into hikazSegment. Contains is a substring
		/// test, so the number also matches where it is part of longer text.
		/// </summary>
		private void GetEntries_DKKKU(BACSegment hikazSegment,
									  BACAccount executingAccount,
									  BACTransaction transaction,
									  DateTime startDate,
									  DateTime endDate)
		{
			hikazSegment[BACCommunicationStructureElement.RespMessageHIKAZ, 1] = executingAccount.AccountNumber;
			hikazSegment[BACTagDescription.BPDExtendedFieldBankAccountNum, 1] = contact.UserID;
			hikazSegment[BACTagDescription.BPDExtendedFieldAccountID, 1] = contact.UserID;
			
			foreach (HtmlNode aTransaction in SafeSelectNodes(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[2]/td/div/table/tr/td[2]/table/tr/td/table"))
			{				
				if (aTransaction.InnerText.Contains(executingAccount.AccountNumber))
				{
					// Absolute XPaths select from the whole document even when started from a row.
					// The balance node is captured here, before Load replaces currentDoc.
					HtmlNode balanceNode = SafeSelectSingleNode(aTransaction, XPATH_BALANCE);
					HtmlNode formNodeHtml = SafeSelectSingleNode(aTransaction, XPATH_TRANSACTIONS_HTML);

					currentDoc = HandleErrorsOnPage(Load(formNodeHtml));
					CreditCardMovementCollection mvmntCollection = new CreditCardMovementCollection();

					// Interprete download HTML formular
					FormFields fFields = new UrlEncodedFormFields(Encoding.UTF8);
					fFields.Add(new FormField("com.sun.faces.VIEW", SafeSelectSingleNode(currentDoc, @"//input[@name=""com.sun.faces.VIEW""]").GetAttributeValue("value", "")));
					// When the page has a time-range selector, its selected option is sent;
					// otherwise the fixed choice "3" is sent, the same value the CSV request uses.
					HtmlNode linkSelectTimeRangeNode = currentDoc.DocumentNode.SelectSingleNode(@"/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[3]/td/table/tr/td/table/tr/td[5]/a");
					if(linkSelectTimeRangeNode != null)
					{
						HtmlSelectBox dateSelectBox = new HtmlSelectBox(linkSelectTimeRangeNode);
						fFields.Add(new FormField("auswahlForm:auswahl", dateSelectBox.GetSelectedOptionValue()));
					} else {
						fFields.Add(new FormField("auswahlForm:auswahl", "3"));
					}
					fFields.Add(new FormField("auswahlForm:JSFormSubmit", @"click"));
					fFields.Add(new FormField("auswahlForm:ok", SafeSelectSingleNode(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr[1]/td/table/tr/td/table/tr/td[2]/table/tr[1]/td[2]/p/table/tr/td/table/tr[2]/td[3]/a/span").GetAttributeValue("value", "")));
					fFields.Add(new FormField("auswahlForm_SUBMIT", @"1"));
					fFields.Add(new FormField(@"javax.faces.ViewState", @"j_id4"));
					fFields.Add(new FormField("loginForm:j_id7", "1"));
					fFields.Add(new FormField("transaktionForm:kontoauswahl1", "99"));
					fFields.Add(new FormField("transaktionForm:kontoauswahl2", "donotdisplay"));

					// This post's result becomes currentDoc without error checks; the CSV step
					// then reads its form and view token from it.
					currentDoc = Post(fFields, extractFormAction(SafeSelectSingleNode(currentDoc, XPATH_TRANSACTIONS_CSV)).AbsoluteUri);

					XmlRowsBarclaycardCreditCrdNumber(mvmntCollection, executingAccount, startDate, endDate);

					HtmlNode transactionsFormNode = currentDoc.DocumentNode.SelectSingleNode(XPATH_TRANSACTIONS_CSV);
					// chbox gets the first run of digits in the form's onClick attribute, so
					// "select(12)" gives "12"; an attribute with no digits gives an empty value.
					ResetTransactionID(transactionsFormNode, "transaktionForm:chbox", Regex.Match(SafeSelectSingleNode(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr/td/table/tr[2]/td/div/table/tr/td/table/tr/td[2]/table/tr/td/form").GetAttributeValue("onClick", ""), @"\d+").Value);

					// The CSV form node itself is posted, and the checked result becomes
					// currentDoc for the time-range step.
					currentDoc = HandleErrorsOnPage(Post(transactionsFormNode, ""));
					// Clears the chbox value set above before GetMovementsFromPage sets it to
					// "on".
					ResetTransactionID("transaktionForm:chbox");

					GetMovementsForTimeRanges(mvmntCollection, executingAccount, startDate, endDate);

					// Throws 9910 when neither the CSV nor the HTML pages produced a movement.
					if(mvmntCollection.Count < 1)
					{
						throw new KeyValueException("9910", "Beim letzten Statement konnte keine Transaktion gefunden werden");
					}
					BuildXmlrows(hikazSegment, balanceNode, mvmntCollection);
				}
			}
		}

		/// <summary>
		/// Downloads the statement as CSV and adds each data row in the date range as a booked
		/// movement. The body is caught by a PostResponse handler, and the handler is removed in
		/// finally so later posts do not overwrite csvDocumentContent.
		/// </summary>
		private void XmlRowsBarclaycardCreditCrdNumber(CreditCardMovementCollection mvmntCollection, BACAccount executingAccount, DateTime startDate, DateTime endDate)
		{
			HtmlNode formNodeCsv = SafeSelectSingleNode(currentDoc, XPATH_TRANSACTIONS_CSV);
			Uri actionUri = extractFormAction(formNodeCsv);

			FormFields fFields = new UrlEncodedFormFields(Encoding.UTF8);
			fFields.Add(new FormField("com.sun.faces.VIEW", SafeSelectSingleNode(currentDoc, @"//input[@name=""com.sun.faces.VIEW""]").GetAttributeValue("value", "")));
			fFields.Add(new FormField("auswahlForm:auswahl", "3"));
			fFields.Add(new FormField("auswahlForm:JSFormSubmit", @"click"));
			fFields.Add(new FormField("auswahlForm:ok", SafeSelectSingleNode(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr[1]/td/table/tr/td/table/tr/td[2]/table/tr[1]/td[2]/p/table/tr/td/table/tr[2]/td[3]/a/span").GetAttributeValue("value", "")));
			fFields.Add(new FormField("auswahlForm_SUBMIT", @"1"));
			fFields.Add(new FormField(@"javax.faces.ViewState", @"j_id4"));
			fFields.Add(new FormField("loginForm:j_id7", "1"));
			fFields.Add(new FormField("transaktionForm:kontoauswahl1", "99"));
			fFields.Add(new FormField("transaktionForm:kontoauswahl2", "donotdisplay"));
			// chbox gets the first run of digits from the onClick attribute of the ok link.
			fFields.Add(new FormField("transaktionForm:chbox", Regex.Match(SafeSelectSingleNode(currentDoc, "/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr[1]/td/table/tr/td/table/tr/td[2]/table/tr[1]/td[2]/p/table/tr/td/table/tr[2]/td[3]/a").GetAttributeValue("onClick", ""), @"\d+").Value));

			string csvDocumentContent = null;
			HtmlWeb.PostResponseHandler prh = delegate(BACHttpWebRequest request,
													   BACHttpWebResponse response,
													   StringBuilder traceBuffer)
			{
				CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content-Type", response.ContentType, false);

				// The body is decoded as ISO-8859-1, regardless of the UTF-8 override used for
				// pages.
				csvDocumentContent = response.GetContent("ISO-8859-1");

				CryptoTrace.AppendNameValueCrLf(traceBuffer, "csvDocumentContent", csvDocumentContent, true);
			};
			PostResponse += prh;
			try
			{
				Post(fFields, actionUri.AbsoluteUri);
			}
			finally
			{
				PostResponse -= prh;
			}

			// Still null when the handler never ran for the post.
			if (csvDocumentContent == null)
			{
				throw new KeyValueException("CouldNotGetInfo", "No csv document received");
			}

			CsvDocument csvDocument = new CsvDocument();
			csvDocument.OptionColumnsInFirstLine = true;
			csvDocument.NewLineSeparator = "\r\n";
			csvDocument.DelimiterCharacter = ',';
			csvDocument.Load(csvDocumentContent);

			string bookingCurrency = "";
			int rowCount = 0;
			// Two-column rows carry the currency line. Data rows need at least six columns and
			// skip the header (second column "Datum") and rows whose fifth column is "&nbsp;".
			// Columns used: 0 booking date, 1 date, 2 text, 5 amount.
			foreach (System.Collections.ArrayList csvRow in csvDocument.Rows)
			{
				if (csvRow.Count == 2)
				{
					if (csvRow[0].ToString() == "Betrag in:")
					{
						// Keeps the first three characters of the second column, so "EUR (Euro)"
						// gives "EUR"; this value is replaced before it is used for any data row.
						bookingCurrency = csvRow[1].ToString().Substring(0, 3);
					}
				} else if (csvRow.Count >= 6 && 
						   csvRow[1].ToString() != "Datum" &&
						   csvRow[4].ToString() != "&nbsp;")
				{
					// A booking date that does not parse gives null, and in C# a lifted >= with
					// null is false, so that row is skipped. rowCount counts every data row
					// reached here and appears only in the error text.
					DateTime? bookingDate = Utilities.ParseDate(csvRow[0].ToString());
					rowCount++;
					if (bookingDate >= startDate)
					{
						// DateTime.MinValue as endDate means no upper bound.
						if (endDate != DateTime.MinValue)
						{
							if (!(bookingDate <= endDate))
								continue;
						}
						CreditCardMovement mvmnt = new CreditCardMovement();
						mvmnt.ExecutingAccount = executingAccount;
						// The cast throws when the value-date column does not parse.
						mvmnt.Date = (DateTime)Utilities.ParseDate(csvRow[1].ToString());
						mvmnt.BookingDate = (DateTime)bookingDate;

						// EUR is preset before ParseDecimal, and restored if ParseDecimal leaves
						// the currency empty.
						bookingCurrency = "EUR";
						decimal? bookingAmount = Utilities.ParseDecimal(csvRow[5].ToString(), ref bookingCurrency);
						if (!bookingAmount.HasValue)
						{
							throw new StoreException("rowcount : " + rowCount + " Could not parse BookingAmount. Date=" + mvmnt.BookingDate + ".");
						}
						if (string.IsNullOrEmpty(bookingCurrency))
						{
							bookingCurrency = "EUR";
						}

						// A negative amount means debit, and only the magnitude is stored, so
						// -12,50 becomes 12,50 with flag D.
						string bookingCreditDebitFlag = (bookingAmount.Value < (decimal)0) ? "D" : "C"; // soll = negativ
						mvmnt.BookingAmount = Math.Abs(bookingAmount.Value);
						mvmnt.BookingCurrency = bookingCurrency;
						mvmnt.BookingCreditDebitFlag = bookingCreditDebitFlag;

						mvmnt.TransactionText = csvRow[2].ToString();

						mvmnt.IsBooked = true;

						mvmntCollection.Add(mvmnt);
					}
				}
			}
		}

		/// <summary>
		/// Reads unbooked movements. With no period selector it reads the current page once;
		/// otherwise it reads once per selector option whose period overlaps the requested range. A
		/// MinValue endDate becomes today before the overlap test.
		/// </summary>
		private void GetMovementsForTimeRanges(CreditCardMovementCollection mvmntCollection, BACAccount executingAccount, DateTime startDate, DateTime endDate)
		{
			if (endDate == DateTime.MinValue)
			{
				endDate = DateTime.Today;
			}
			HtmlNode timeRangeNode = currentDoc.DocumentNode.SelectSingleNode(@"/html/body/div/div/div/table/tr/td/table/tr/td[2]/table/tr/td[1]/form/table/tr[2]/td/table/tr[2]/td[2]/form/table/tr/td/table/tr/td[5]/a");
			if (timeRangeNode == null)
			{
				GetMovementsFromPage(mvmntCollection, executingAccount, startDate, endDate);
			}
			else
			{
				HtmlSelectBox dateSelectBox = new HtmlSelectBox(timeRangeNode);
				
				foreach (HtmlNode selectOprtionNode in dateSelectBox.GetOptions())
				{
					// Each option's end date is parsed from the text after the option node, and
					// its start is one month earlier, so an option ending on the 15th covers from
					// the 15th of the previous month. The option is read when startDate is not
					// after its end and endDate is not before its start.
					DateTime optionLastDate = (DateTime)Utilities.ParseDate(Tools.HtmlDecode(selectOprtionNode.NextSibling.InnerText));
					DateTime optionFirstDate = optionLastDate.AddMonths(-1);
					if (startDate <= optionLastDate && endDate >= optionFirstDate)
					{
						dateSelectBox.SelectOption(selectOprtionNode);
						GetMovementsFromPage(mvmntCollection, executingAccount, startDate, endDate);
					}
				}
			}
		}

		/// <summary>
		/// Posts the CSV form and parses movements from an HTML answer inside a PostResponse
		/// handler. Three hidden inputs are set on the form before the post and cleared after it,
		/// and the handler is removed in finally.
		/// </summary>
		private void GetMovementsFromPage(CreditCardMovementCollection mvmntCollection, BACAccount executingAccount, DateTime startDate, DateTime endDate)
		{
			HtmlNode formNode = SafeSelectSingleNode(currentDoc, XPATH_TRANSACTIONS_CSV);
			ResetTransactionID(formNode, "transaktionForm:chbox", "on");
			ResetTransactionID(formNode, "loginForm:j_id7", "");
			ResetTransactionID(formNode, "auswahlForm_SUBMIT", "1");

			HtmlWeb.PostResponseHandler prh = delegate(BACHttpWebRequest request,
													   BACHttpWebResponse response,
													   StringBuilder traceBuffer)
			{
				// Only text/html responses are parsed; any other content type leaves the
				// collection unchanged.
				if (response.ContentType != null && response.ContentType.ToLower().StartsWith("text/html"))
				{
					CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content-Type", response.ContentType, false);

					Stream responseStream = response.GetResponseStream();
					MemoryStream contentStream = new MemoryStream();
					byte[] buffer = new byte[500];
					int bytesRead;
					// Copies the whole stream in 500-byte chunks so FormPageParser receives the
					// complete body.
					while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						contentStream.Write(buffer, 0, bytesRead);
					}

					FormPageParser pageParser = new FormPageParser(contentStream.ToArray(), traceBuffer);
					CryptoTrace.AppendNameValueCrLf(traceBuffer, "RawData", pageParser.GetRawData(), false);
					try
					{
						// Captures booking date and value date (dd.mm.yy or dd.mm.yyyy), then the
						// shortest text, then an amount such as -1.234,56. Singleline lets the
						// text run across lines, and those line breaks become spaces below.
						Regex movementPattern = new Regex(@"(?<bookingDate>\d{2}\.\d{2}\.\d{2,4})\s+(?<date>\d{2}\.\d{2}\.\d{2,4})\s+(?<text>.+?)\s+(?<amount>-?[\d\.]+,\d{2})", RegexOptions.Singleline);
						foreach (var entry in pageParser.GetEntries().Values)
						{
							if (entry.GetValue() != null && !entry.GetValue().Equals(""))
							{
								string entryText = entry.GetValue();
								CryptoTrace.AppendNameValueCrLf(traceBuffer, "Entry", entryText, false);
								MatchCollection movementMatches = movementPattern.Matches(entryText);
								int rowCount = 0;
								foreach (Match movementMatch in movementMatches)
								{
									DateTime? bookingDate = Utilities.ParseDate(movementMatch.Groups["bookingDate"].Value);
									// The same rule as the CSV rows applies: a null booking date
									// is skipped, and MinValue as endDate means no upper bound.
									if (bookingDate >= startDate)
									{
										if (endDate != DateTime.MinValue)
										{
											if (!(bookingDate <= endDate))
												continue;
										}
										CreditCardMovement mvmnt = new CreditCardMovement();
										mvmnt.ExecutingAccount = executingAccount;
										mvmnt.Date = (DateTime)Utilities.ParseDate(movementMatch.Groups["date"].Value);
										mvmnt.BookingDate = (DateTime)bookingDate;

										string bookingCurrency = null;
										decimal? bookingAmount = Utilities.ParseDecimal(movementMatch.Groups["amount"].Value, ref bookingCurrency);
										if (!bookingAmount.HasValue)
										{
											throw new StoreException("rowcount : " + rowCount + " Could not parse BookingAmount. Date=" + mvmnt.BookingDate + ".");
										}
										if (string.IsNullOrEmpty(bookingCurrency))
										{
											bookingCurrency = "EUR";
										}

										string bookingCreditDebitFlag = (bookingAmount.Value < (decimal)0) ? "D" : "C"; // soll = negativ
										mvmnt.BookingAmount = Math.Abs(bookingAmount.Value);
										mvmnt.BookingCurrency = bookingCurrency;
										mvmnt.BookingCreditDebitFlag = bookingCreditDebitFlag;

										// Appending to the null text yields the match text, which
										// is then trimmed and converted.
										mvmnt.TransactionText += movementMatch.Groups["text"].Value.Replace("\r\n", " ");
										mvmnt.TransactionText = Tools.ConvertStringToHBCI(mvmnt.TransactionText.Trim(), true);

										// False marks movements read from HTML pages, while CSV
										// rows are stored as booked.
										mvmnt.IsBooked = false;

										mvmntCollection.Add(mvmnt);
									}
								}
								// The collection also holds earlier CSV movements, so this fires
								// only when nothing has been gathered. The "choose another period"
								// notice ends the handler quietly; any other empty result throws.
								if (mvmntCollection.Count == 0)
								{
									if (pageParser.FindFirstMatches(new Regex("Bitte wählen Sie einen anderen Betrachtungszeitraum")) == null)
									{
										throw new KeyValueException("CouldNotGetInfo", "Umsätze konnten nicht gelesen werden");
									}
									return;
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Every exception raised while parsing, including the one thrown just
						// above, is wrapped in a new CouldNotGetInfo exception.
						throw new KeyValueException("CouldNotGetInfo", "Umsätze konnten nicht gelesen werden", ex);
					}
				}
			};
			PostResponse += prh;
			try
			{
				HandleErrorsOnPage(Post(formNode, ""));
			}
			finally
			{
				PostResponse -= prh;
			}
			ResetTransactionID("transaktionForm:chbox");
			ResetTransactionID("loginForm:j_id7");
			ResetTransactionID("auswahlForm_SUBMIT");
		}

		/// <summary>
		/// Writes the balance, then one MT940Field entry per movement. A missing balance node
		/// throws before anything is written.
		/// </summary>
		private void BuildXmlrows(BACSegment hikazSegment,
								  HtmlNode entriesNode,
								  CreditCardMovementCollection mvmntCollection)
		{
			if (entriesNode == null)
			{
				throw new KeyValueException("CouldNotGetInfo", "No movements found");
			}
			
			// Saldo
			string currency = "EUR";
			// The balance text is parsed with EUR as the default currency and stored as its
			// magnitude plus a D/C flag.
			decimal? currentBalance = Utilities.ParseDecimal(entriesNode.InnerText, ref currency);
			if(!currentBalance.HasValue)
			{
				throw new StoreException("Could not retrieve current balance");
			}
			decimal absoluteBalance = Math.Abs(currentBalance.Value);
			string currencyType = (currentBalance < (decimal)0) ? "D" : "C"; // soll = negativ

			hikazSegment[BACCommunicationStructureElement.RespMessageHIKAZ, BACTagDescription.BPDExtendedFieldCurrency] = absoluteBalance;
			hikazSegment[BACCommunicationStructureElement.RespMessageHIKAZ, BACTagDescription.BPDExtendedFieldCurrencyType] = currencyType;
			hikazSegment[BACCommunicationStructureElement.RespMessageHIKAZ, BACTagDescription.BPDExtendedFieldCurrencyFinalCurrency] = currency;
			hikazSegment[BACCommunicationStructureElement.RespMessageHIKAZ, BACTagDescription.BPDExtendedFieldAccountPartnerBIC] = DateTime.Now;

			// Sorts by booking date through CompareTo, and entries are numbered from 1 in that
			// order, so the second-earliest movement lands at MT940Field1 + 2.
			mvmntCollection.Sort();

			int counter = 0;
			foreach (CreditCardMovement mvmnt in mvmntCollection)
			{
				counter++;

				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldBankAccountNum] = mvmnt.ExecutingAccount.AccountNumber;
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldAccountID] = mvmnt.BookingDate;
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldBankName] = mvmnt.Date;
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldCurrency] = mvmnt.BookingAmount;
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldCurrencyType] = mvmnt.BookingCurrency;
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDExtendedFieldCurrencyFinalCurrency] = mvmnt.BookingCreditDebitFlag;
				// The text is HTML-decoded, converted and wrapped at 80 characters. The first four
				// lines go to four fields, missing lines are written as empty strings, and any
				// lines after the fourth are dropped.
				string[] wrappedText = Utilities.WrapText(Tools.ConvertStringToHBCI(Utilities.HtmlDecode(mvmnt.TransactionText), false), 80);
				if (wrappedText.Length > 0)
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDGVVersion] = wrappedText[0];
				}
				else
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDGVVersion] = "";
				}
				if (wrappedText.Length > 1)
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDVUPA] = wrappedText[1];
				}
				else
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDVUPA] = "";
				}
				if (wrappedText.Length > 2)
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDElementName] = wrappedText[2];
				}
				else
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDElementName] = "";
				}
				if (wrappedText.Length > 3)
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDMaxTransfersSummary] = wrappedText[3];
				}
				else
				{
					hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDMaxTransfersSummary] = "";
				}
				// Stores the booked flag, which separates CSV rows (true) from HTML rows (false).
				hikazSegment[BACTagDescription.MT940Field1 + counter, BACTagDescription.BPDMaxMsgSizeSummary] = mvmnt.IsBooked;
			}
		}

		/// <summary>
		/// Follows the logout link when the current page has one; otherwise it does nothing.
		/// </summary>
		protected override void Logout(Object _)
		{
			HtmlNode logoutNode = currentDoc.DocumentNode.SelectSingleNode(XPATH_LOGOUT);
			if (logoutNode != null)
			{
				currentDoc = Load(logoutNode);
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Maps a TAN label to the prefix a stored answer must begin with. The match is exact and
		/// case-sensitive, and any other label gives null, so Login falls back to the dialog.
		/// </summary>
		private static string GetSecurityPrefix(string b)
		{
			if (b == "0060")
				return "IT029724";
			if (b == "1000")
				return "BLZ";
			if (b == "1020")
				return "BIC";
			if (b == "1040")
				return "GIRO";
			if (b == "1060")
				return "PIN Length";
			if (b == "1070")
				return "PIN";
			if (b == "1080")
				return "Max TAN/Job";
			if (b == "1090")
				return "PIN Characterset";
			if (b == "1100")
				return "PIN Change";
			if (b == "1110")
				return "HKTAN";
			return null;
		}

		/// <summary>
		/// When the page has a head link, loads the part of its href after "url=", resolved against
		/// LastResponseUri; otherwise returns the page unchanged. If "url=" is absent, IndexOf
		/// returns -1 and the substring starts at index 3.
		/// </summary>
		private HtmlDocument RedirectToChallengePageIfNecessary(HtmlDocument doc)
		{
			if (doc.DocumentNode.SelectSingleNode("/html/head/link") != null)
			{
				string uriString = "";
				uriString = doc.DocumentNode.SelectSingleNode("/html/head/link").GetAttributeValue("href", "");
				uriString = uriString.Substring(uriString.IndexOf("url=") + 4);
				return Load(new Uri(LastResponseUri, uriString).AbsoluteUri);
			}
			return doc;
		}

		/// <summary>
		/// Follows a head-link redirect first, then checks three error markers in order. Callers
		/// need the returned document, since it may be the redirect target rather than the one
		/// passed in.
		/// </summary>
		private HtmlDocument HandleErrorsOnPage(HtmlDocument doc)
		{
			HtmlDocument responseDoc = RedirectToChallengePageIfNecessary(doc);
			HtmlNode SomethingWrongMessage = responseDoc.DocumentNode.SelectSingleNode("/html/body/div/div/div/table/tr/td/table/tr/td/table/tr[1]/td/span");
			if (SomethingWrongMessage != null)
			{
				string error = Tools.HtmlDecode(SomethingWrongMessage.InnerText);

				// On the overview path the error is raised as InvalidConnection with the
				// credentials message; anywhere else it is raised as CouldNotGetInfo. Both carry
				// the page's own text.
				if (LastResponseUri.AbsolutePath.Contains("/BCD/banking/kreditkartenkonto/uebersicht.jsf"))
					throw new KeyValueException("InvalidConnection", "Zugang nicht stimmen:\n Das Passwort oder Signatur ist falsch!\n Bitte f&uuml;hren Sie einen IDNummder &Auml;nderung durch. " + error, error);
				else
					throw new KeyValueException("CouldNotGetInfo", "dialogclosed" + error, error);
			}

			// This marker and the next both raise BadLogin with the closed-period message.
			HtmlNode transactionsNoMatch = responseDoc.DocumentNode.SelectSingleNode(@"/html/body/div/table/tr/td[2]/table/tr/td[2]/span[1]");
			if (transactionsNoMatch != null)
			{
				throw new KeyValueException("BadLogin", "Buchungszeitraum bereits geschlossen");
			}

			HtmlNode noBooking = responseDoc.DocumentNode.SelectSingleNode(@"/html/body/div/div/div/table/tr/td/table/tr/td/div[2]/table[2]/tbody/tr/td/table/tbody/tr/td/table/tbody/tr[2]/td/span");
			if (noBooking != null)
			{
				throw new KeyValueException("BadLogin", "Buchungszeitraum bereits geschlossen");
			}
			return responseDoc;
		}

		/// <summary>
		/// Parses one amount cell into its magnitude, a D/C flag and a currency (EUR when none is
		/// found). Returns false, with empty outputs and a null amount, when the text does not
		/// parse.
		/// </summary>
		private bool TryParseAmount(HtmlNode aTransaction,
								string xpath,
								out decimal? currentBalance,
								out string currencyType,
								out string eCCurrency)
		{
			eCCurrency = "";
			currencyType = "";
			currentBalance = null;
			// Dots are removed as thousands separators, so "1.234,56&nbsp;EUR" reaches
			// ParseDecimal as "1234,56".
			string currentRawString = SafeSelectSingleNode(aTransaction, xpath).InnerText.Trim().Replace("&nbsp;", "").Replace("EUR", "").Replace("\r\n", "").Replace(".", "");
			string currency = "";
			decimal? currentConverted = Utilities.ParseDecimal(currentRawString, ref currency);

			if (currentConverted != null)
			{
				if (string.IsNullOrEmpty(currency))
				{
					currency = "EUR";
				}
				currentBalance = Math.Abs((decimal)currentConverted);
				currencyType = ((decimal)currentConverted < (decimal)0) ? "D" : "C";
				eCCurrency = currency;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets the value of the input with this id in currentDoc. When that input is missing, it
		/// creates a hidden input with that id and name and appends it to the element whose id is
		/// elementNode.Id, so the input ends up inside the form posted next.
		/// </summary>
		private void ResetTransactionID(HtmlNode elementNode, string elementId, string value)
		{
			HtmlNode selectedNode = currentDoc.GetElementbyId(elementId);
			if (selectedNode == null)
			{
				selectedNode = currentDoc.CreateElement("input");
				selectedNode.SetAttributeValue("type", "hidden");
				selectedNode.SetAttributeValue("id", elementId);
				selectedNode.SetAttributeValue("name", elementId);
				SafeGetElementById(currentDoc, elementNode.Id).AppendChild(selectedNode);
			}
			selectedNode.SetAttributeValue("value", value);
		}

		/// <summary>
		/// Sets the value of the input to null; inputs created by the other overload stay in the
		/// page, and an unknown id is ignored.
		/// </summary>
		private void ResetTransactionID(string elementId)
		{
			HtmlNode selectedNode = currentDoc.GetElementbyId(elementId);
			if (selectedNode != null)
			{
				selectedNode.SetAttributeValue("value", null);
			}
		}

		#region Nested Types

		/// <summary>
		/// One card movement. Ordering compares BookingDate only, so movements on the same day have
		/// no defined order after sorting.
		/// </summary>
		public class CreditCardMovement : IComparable<CreditCardMovement>
		{
			private BACAccount executingAccount;

			private string	bookingCurrency;
			private decimal bookingAmount;
			private string	bookingCreditDebitFlag;

			private string	originalCurrency;
			private decimal originalAmount;
			private string	originalCreditDebitFlag;

			private DateTime bookingDate;
			private DateTime date;

			private string transactionText;

			private bool isBooked;

			public BACAccount ExecutingAccount
			{
				get { return this.executingAccount; }
				set { this.executingAccount = value; }
			}

			public string BookingCurrency
			{
				get { return this.bookingCurrency; }
				set { this.bookingCurrency = value; }
			}

			public decimal BookingAmount
			{
				get { return this.bookingAmount; }
				set { this.bookingAmount = value; }
			}

			public string BookingCreditDebitFlag
			{
				get { return this.bookingCreditDebitFlag; }
				set { this.bookingCreditDebitFlag = value; }
			}

			public string OriginalCurrency
			{
				get { return this.originalCurrency; }
				set { this.originalCurrency = value; }
			}

			public decimal OriginalAmount
			{
				get { return this.originalAmount; }
				set { this.originalAmount = value; }
			}

			public string OriginalCreditDebitFlag
			{
				get { return this.originalCreditDebitFlag; }
				set { this.originalCreditDebitFlag = value; }
			}

			public DateTime BookingDate
			{
				get { return this.bookingDate; }
				set { this.bookingDate = value; }
			}

			public DateTime Date
			{
				get { return this.date; }
				set { this.date = value; }
			}

			public string TransactionText
			{
				get { return this.transactionText; }
				set { this.transactionText = value; }
			}

			public bool IsBooked
			{
				get { return this.isBooked; }
				set { this.isBooked = value; }
			}

			#region IComparable<CreditCardMovement> Members

			public int CompareTo(CreditCardMovement other)
			{
				return this.BookingDate.CompareTo(other.BookingDate);
			}

			#endregion
		}

		/// <summary>
		/// Thin wrapper over a list with Add, Count, Sort and enumeration; BuildXmlrows relies on
		/// Sort, which uses CreditCardMovement.CompareTo, to number the entries.
		/// </summary>
		public class CreditCardMovementCollection : IEnumerable<CreditCardMovement>
		{
			List<CreditCardMovement> movements;

			public int Count
			{
				get { return this.movements.Count; }
			}

			#region IEnumerable<CreditCardMovement> Members

			public IEnumerator<CreditCardMovement> GetEnumerator()
			{
				return this.movements.GetEnumerator();
			}

			#endregion

			#region IEnumerable Members

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}

			#endregion

			public void Add(CreditCardMovement movement)
			{
				this.movements.Add(movement);
			}

			public void Sort()
			{
				this.movements.Sort();
			}

			/// <summary>
			/// The list is created here, so a new collection starts with Count 0 and Add never
			/// meets a null list.
			/// </summary>
			public CreditCardMovementCollection()
			{
				this.movements = new List<CreditCardMovement>();
			}
		}

		#endregion

		#endregion
	}
}
