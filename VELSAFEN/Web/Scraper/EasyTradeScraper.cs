/*
 * Drives a bank's web pages through HtmlAgilityPack to answer banking orders that arrive as
 * segments, turning scraped pages into response segments and acknowledgements. Login posts the PIN
 * form and keeps the resulting page in a field. ProcessHKVVB then walks the account list, which
 * fills the other page fields that AccountPage and the order handlers for balances, statements,
 * holdings and transfers depend on. Every page step passes through LoadPage, NavigationBar and
 * CheckForAlerts, which turn error markers on a page into exceptions. Balances, statement lines
 * and holdings are parsed from table cells into SWIFT statement objects, and transfers run through
 * a TAN dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using ErrorDetails;
using PairedDataException = ErrorDetails.DetailedException;
using MessageException = Errors.ProcessingException;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;

namespace VELSAFEN.Web.Scraper
{
  public partial class EasyTradeScraper : BACWebScraper
  {
    /// <summary>
    /// Runs once per type, before any instance exists, so the shared segment store exists when the
    /// first constructor passes it by reference.
    /// </summary>
    static EasyTradeScraper()
    {
      // One store is shared by every instance, and each later constructor refills it.
      _segments = new BACSegments();
    }

    /// <summary>
    /// Fills the shared segment store and adjusts HtmlAgilityPack's parsing flags before any page
    /// is loaded.
    /// </summary>
    public EasyTradeScraper()
    {
      // Passed by ref, so RetrieveBPDs may replace the shared store for every instance, not only
      // this one.
      RetrieveBPDs(ref _segments);

      // ElementsFlags is a process-wide static dictionary, so these changes apply to every
      // HtmlDocument parsed afterwards, including other scrapers. The Remove comes first because
      // Dictionary.Add throws when the key already exists, which it would on a second
      // construction.
      HtmlNode.ElementsFlags.Remove("b");
      // CanOverlap lets the parser accept "b" elements that close out of order instead of
      // restructuring them.
      HtmlNode.ElementsFlags.Add("b", HtmlElementFlag.CanOverlap);
      // With no flag entry, iframe elements are parsed with default rules.
      HtmlNode.ElementsFlags.Remove("iframe");
    }

    /// <summary>
    /// Static, so every instance reads and overwrites the same segments. ProcessHKVVB copies them
    /// into responses, and ExecuteHKKAZ reads a day count from them.
    /// </summary>
    private static BACSegments _segments;
    /// <summary>
    /// Page returned by the login post. Logout and ProcessHKVVB start their frame navigation from
    /// it.
    /// </summary>
    private HtmlDocument _AccountsPage;
    /// <summary>
    /// Overview page listing several accounts. Null after ProcessHKVVB finds no account rows, and
    /// AccountPage uses that null to pick the single-account path.
    /// </summary>
    private HtmlDocument _SecurityAccountsPage;
    /// <summary>
    /// Account page used when there is no list page. After a multi-row run it holds the page of the
    /// last row loaded.
    /// </summary>
    private HtmlDocument _DefaultAccountUebersichtPage;
    /// <summary>
    /// Set by AddAccountSegments from the last account processed and compared in ProcessHKVVB to
    /// decide whether a TAN method is allowed.
    /// </summary>
    private string _strUsendId;
    /// <summary>
    /// Set alongside the previous field. When it matches the same value, ProcessHKVVB scrapes the
    /// list of TAN media.
    /// </summary>
    private string _strTANbezeichnung;

    #region Configuration

    /// <summary>
    /// Describes the one user-entered setting this scraper asks for: a text value of 1 to 99
    /// characters, shown encrypted but not treated as a password.
    /// </summary>
    public override List<ParameterInfo> Parameters
    {
      get
      {
        // A new list is built on every read, so callers can change what they get without affecting
        // later reads.
        var list = new List<ParameterInfo>
                     {
                       new ParameterInfo
                         {
                           ID = "BLZ",
                           Name = "BLZ",
                           Info = "Banking Code, i.e. 249654xx",
                           Type = ParameterType.Text,
                           MinLength = 1,
                           MaxLength = 99,
                           ShowCrypted = true,
                           IsPassword = false,
                         },
                     };

        // The list always has exactly one entry.
        return list;
      }
    }

    #endregion

    #region Login, Logout

    /// <summary>
    /// Loads the entry page, fills the PIN/TAN login form and posts it. The page from the post
    /// replaces _AccountsPage, so later navigation starts from the logged-in view.
    /// </summary>
    protected override void Login(BACMessage message)
    {
      // The first load must go through CheckLoginError, which throws when the page holds the login
      // form with a message.
      _AccountsPage = Load("/cgi-bin/hbciservlet");
      CheckLoginError(_AccountsPage);

      // Follows two nested frames to reach the main frame, then selects the form node inside it.
      var loginFormNode = LoadPage(_AccountsPage, StringTable.StringTable.TpI6LFRCPI(20246), "main").SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(20258), StringTable.StringTable.TpI6LFRCPI(20338));
      // Prefixes the user ID with a string-table value, then drops as many leading characters as
      // the ID has. The result keeps the prefix's length with the ID right-aligned. The Substring
      // calls below need at least twelve characters.
      var kundennummer = (StringTable.StringTable.TpI6LFRCPI(20380) + contact.UserID).Substring(contact.UserID.Length);
      // The first ten characters, without leading zeros, form one login field. For 000012345601
      // this gives 123456.
      var kundennummer1 = kundennummer.Substring(0, 10).TrimStart('0');
      // Characters ten and eleven, without leading zeros, form the second field. For 000012345601
      // this gives 1. For 000012345600 it gives an empty string.
      var kundennummer2 = kundennummer.Substring(10, 2).TrimStart('0');
      loginFormNode.SafeSelectSingleNode("//input[@name='alias']").SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), kundennummer1);
      // The PIN comes from the security store at login time and is written only into the in-memory
      // form.
      loginFormNode.SafeSelectSingleNode("//input[@name='PIN']").SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), security.getParameter("PIN"));
      loginFormNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(20514)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), kundennummer2);
      var pin_tan = new HtmlSelectBox(loginFormNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(20562)));
      // Picks the login mode option by its visible text, so a change to the option label breaks
      // login.
      pin_tan.SelectOptionByText(StringTable.StringTable.TpI6LFRCPI(20618));
      // Posting the form node sends its current attribute values, including the ones set above.
      _AccountsPage = Post(loginFormNode, "");
    }

    /// <summary>
    /// Follows the frame chain from the post-login page to a logout link and opens it if one
    /// exists.
    /// </summary>
    protected override void Logout(object obj)
    {
      try
      {
        // Uses DocumentNode.SelectSingleNode rather than the Safe variant, so a missing link gives
        // null here instead of failing.
        var logoutLink = LoadPage(_AccountsPage, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(20652));
        if (logoutLink != null)
        {
          // Load is also handed a node, which it follows like a link.
          Load(logoutLink);
        }
      }
      catch (TimeoutException)
      {
        // nothing
      }
    }

    #endregion

    #region Segmenthandler

    /// <summary>
    /// Answers a holdings request from the securities overview page. The statement is MT535 for
    /// segment version 4 and MT508 otherwise. An empty holdings list gets an acknowledgement that
    /// carries the page's own message.
    /// </summary>
    protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
    {
      // Any filter by security number, ISIN or place of safekeeping is rejected below, because the
      // page only offers the full list.
      var segHKWPD = transaction.OrderSegment;
      if (segHKWPD["WKN", 1] != null)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(20698));
      if (segHKWPD["ISIN", 1] != null)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(20838));
      if (segHKWPD["SPlaceNo", 1] != null)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(20960));

      // AccountPage picks the link for this account from the list page, or uses the default page
      // when there is no list.
      var depotAccountPage = AccountPage(executingAccount);
      // The link is matched by its exact visible text, so a change to that label on the site
      // breaks the lookup.
      var depotNode = LoadPage(depotAccountPage, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode("//a[text()='Depotustand']");
      var depotPage = Load(depotNode);
      // The overview sits one more frame level down, so its source is loaded again before the main
      // frame is read.
      var depotFrameDocNode = LoadPage(depotPage, StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21098));
      depotPage = Load(depotFrameDocNode);
      var depotUebersichtPage = LoadPage(depotPage, "main");
      // Called only for its side effect of throwing on error markers; the returned code is ignored
      // here.
      NavigationBar(depotUebersichtPage, null);

      var hkwpdResponseSegment = new BACSegment("HIWPD", bpdSegment.Version);
      // Only version 4 maps to MT535. Every other version, higher ones included, gets MT508.
      var swiftType = (bpdSegment.Version == 4 ? BACSwiftStatementOfHoldings.SwiftTypes.SwiftMT535 : BACSwiftStatementOfHoldings.SwiftTypes.SwiftMT508);
      var swiftStatementOfHoldings = ExtractStatementOfHoldings(depotUebersichtPage, executingAccount, swiftType);

      // The statement object is stored whole in the field; the segment's serializer turns it into
      // text.
      hkwpdResponseSegment["Depotstatus", 1] = swiftStatementOfHoldings;
      transaction.ResponseSegments.Add(hkwpdResponseSegment);

      // With no rows, the first table cell holds the bank's text saying there are no holdings, and
      // it is passed on as a second acknowledgement pair.
      if (swiftStatementOfHoldings.StatementOfHoldingsEntries.Count == 0)
      {
        // SafeSelectSingleNode is used here, so a page with neither rows nor that cell fails at
        // this point.
        var keinWertpapierbestand = Tools.HtmlDecode(depotUebersichtPage.SafeSelectSingleNode("//tbody[@id='depotWerteTable']/tr/td").InnerText);
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), new[,]
                                                                              {
                                                                                {StringTable.StringTable.TpI6LFRCPI(11078), StringTable.StringTable.TpI6LFRCPI(16602)},
                                                                                {StringTable.StringTable.TpI6LFRCPI(21348), keinWertpapierbestand},
                                                                              });
      }
      else
      {
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), StringTable.StringTable.TpI6LFRCPI(11078), StringTable.StringTable.TpI6LFRCPI(16602));
      }
    }

    /// <summary>
    /// Produces one balance segment per account that matches. The account number always selects the
    /// executing account. When fAllAccounts is set, every account whose name lacks "Depot" is added
    /// as well.
    /// </summary>
    protected override void ExecuteHKSAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool fAllAccounts)
    {
      foreach (BACAccount account in contact.Accounts)
      {
        // && binds tighter than ||, so this reads (all accounts and not a securities account) or
        // same account number.
        if (fAllAccounts && !account.AcctName.Contains("Depot") || // nur Giro-Konten
            BACAccount.AreEqualAccountNumbers(account.AccountNumber, executingAccount.AccountNumber))
        {
          // AccountPage loads a fresh page for each account, so every match costs several
          // requests.
          var accountPageAux = AccountPage(account);

          var kontoPageNode = LoadPage(accountPageAux, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21374));

          var kontoPage = Load(kontoPageNode);
          var kontoPageMain = LoadPage(kontoPage, "main");
          NavigationBar(kontoPageMain, null);

          // Takes three characters at fixed offset 15 of the cell text as the currency code. Text
          // shorter than 18 characters makes Substring throw.
          var currency = kontoPageMain.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21458)).InnerText.Substring(15, 3);
          var balanceString = kontoPageMain.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21540)).InnerText;
          var balance = Utilities.ParseDecimal(balanceString);
          // An unparseable balance stops the whole loop, and segments already added for earlier
          // accounts stay in the response.
          if (balance.HasValue == false)
            throw new MessageException("SAL '" + balanceString + StringTable.StringTable.TpI6LFRCPI(21732));

          var segHISAL = new BACSegment("HISAL", bpdSegment.Version);
          segHISAL["Kontonummer", "kontonummer"] = account.AccountNumber;
          segHISAL["Kontonummer", "unterkontomerkmal"] = StringTable.StringTable.TpI6LFRCPI(21754);
          segHISAL["Kontonummer", "blz"] = account.BankCode;
          segHISAL["S-KontoIdent", 1] = "J";
          segHISAL["Waehrung", 1] = currency;
          // The sign decides debit or credit. Zero counts as credit, and the value is stored
          // signed.
          segHISAL["Kontostand", "dc"] = (balance.Value < 0 ? "D" : "C");
          segHISAL["Kontostand", "wert"] = balance.Value;
          segHISAL["Kontostand", "waehrung"] = currency;
          // The timestamp is the local time of the query, not a value taken from the page.
          segHISAL["Kontostand", StringTable.StringTable.TpI6LFRCPI(22000)] = DateTime.Now.ToString(StringTable.StringTable.TpI6LFRCPI(22016));
          transaction.ResponseSegments.Add(segHISAL);
        }
      }
    }

    /// <summary>
    /// Fetches turnover lines for one account by setting a start date in the site's search form,
    /// posting it and parsing the result with ExtractStatement. A request for all accounts is
    /// refused.
    /// </summary>
    protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool fAllAccounts, DateTime startDate, DateTime endDate)
    {
      if (fAllAccounts)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), "Die Umsätze aller Konten können nicht abgerufen werden.");

      // The variable names say depot, but the same navigation opens any account chosen by
      // AccountPage.
      var depotAccountPage = AccountPage(executingAccount);
      var depotNode = LoadPage(depotAccountPage, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21374));
      var depotPage = Load(depotNode);
      // Takes the first link in the command table of the frame. The order of those links on the
      // site decides which page opens.
      var depotFrameDocNode = LoadPage(depotPage, StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode("//div[@id='commands2']/table/tbody/tr/td/a");
      var depotUebersichtPage = Load(depotFrameDocNode);
      var depotDetailsPage = LoadPage(depotUebersichtPage, "main");

      var depotDetailsFrm = depotDetailsPage.SafeSelectSingleNode("//div[@id='NavigationMain']");
      // Groups every radio input of the navigation area so that selecting one clears the others
      // before the post.
      var radiogroup = new HtmlRadioButtonGroup(depotDetailsFrm.SafeSelectNodes(".//input[@type='radio']"));
      radiogroup.SelectRadioButton(depotDetailsFrm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(22438)));
      // DateTime.MinValue means no start date was given. The default is then built from the day
      // count kept in the shared segments.
      if (startDate == DateTime.MinValue)
      {
        var hiKazSegment = _segments.Find(StringTable.StringTable.TpI6LFRCPI(22516));
        // The day count is subtracted from now, so 90 gives the date 90 days before the time of
        // the call. The cast needs the stored value to be an int.
        startDate = DateTime.Now.AddDays(-(int)hiKazSegment[StringTable.StringTable.TpI6LFRCPI(13450), "ZeitraumTage"]);
      }
      // The form takes the date as day.month.year, for example 05.03.2024.
      depotDetailsFrm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(22532)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), startDate.ToString("dd.MM.yyyy"));

      var accountResultPage = Post(depotDetailsFrm, "");
      // Alerts are checked before the navigation bar, so an alert box throws TimeoutException
      // before any code is read.
      CheckForAlerts(accountResultPage);

      // NavigationBar returns the last ignored code it saw. Code 0005 is in its ignore list and
      // becomes an error only here.
      if (NavigationBar(accountResultPage, null) == "0005")
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(21348), StringTable.StringTable.TpI6LFRCPI(22602));

      // The original endDate is passed on. ExtractStatement itself replaces MinValue with today.
      var statement = ExtractStatement(accountResultPage, executingAccount, startDate, endDate);

      var hkkazResponseSegment = new BACSegment("HIKAZ", bpdSegment.Version);
      hkkazResponseSegment["KAZ", 1] = statement;
      transaction.ResponseSegments.Add(hkkazResponseSegment);

      // An empty statement is still returned as a segment; only the acknowledgement adds a second
      // pair.
      if (statement.StatementLines.Count == 0)
      {
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), new[,]
                                                                              {
                                                                                {StringTable.StringTable.TpI6LFRCPI(11078), StringTable.StringTable.TpI6LFRCPI(16602)},
                                                                                {StringTable.StringTable.TpI6LFRCPI(21348), StringTable.StringTable.TpI6LFRCPI(22714)}
                                                                              });
      }
      else
      {
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), StringTable.StringTable.TpI6LFRCPI(11078), StringTable.StringTable.TpI6LFRCPI(16602));
      }
    }

    /// <summary>
    /// Carries out a transfer: opens the transfer form of the executing account and checks that the
    /// form's sender matches the order. It fills amount and recipient fields, switches the TAN
    /// method if needed and asks the user for a TAN. Success is accepted only when a confirmation
    /// node is present.
    /// </summary>
    protected override void ExecuteHKUEB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
    {
      var katAccountPage = AccountPage(executingAccount);
      // Account link, frame, form link and main frame are loaded in that order, so each step
      // depends on the page the one before returned.
      var katNode = LoadPage(katAccountPage, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(21374));
      var katPage = Load(katNode);
      var katMainDocNode = LoadPage(katPage, StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(22776));
      var katMainPage = Load(katMainDocNode);
      var docNode = LoadPage(katMainPage, "main");
      NavigationBar(docNode, null);
      CheckForAlerts(docNode);

      var transferForm = docNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(22894));
      // The form shows the sender account; it is compared with the order's sender below, so a
      // transfer is never sent from a different account.
      var accountNumber = transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(22998)).InnerText.Trim();
      var bankCode = transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23104)).InnerText.Trim();
      // AreEqualNumbers ignores surrounding spaces and leading zeros, so 0001234 and 1234 count as
      // the same account.
      if (!AreEqualNumbers(accountNumber, (string)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(23200), "kontonummer"]))
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(23256) + accountNumber + "/" + bankCode + StringTable.StringTable.TpI6LFRCPI(23328));
      // The bank code, by contrast, must match exactly, including any leading zeros.
      if (bankCode != (string)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(23200), "blz"])
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(23256) + accountNumber + "/" + bankCode + StringTable.StringTable.TpI6LFRCPI(23328));
      // Only euro amounts are accepted, since the form has no currency field.
      if ((string)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(15962), "waehrung"] != "EUR")
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(23360));

      var amount = (decimal?)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(15962), "wert"];
      // A missing amount leaves both amount inputs at whatever the page preset.
      if (amount.HasValue)
      {
        // Euros and cents go into separate inputs. For 12.34, IntegralPart and FractionalPart
        // supply the parts 12 and 34 as the helpers format them.
        transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23414)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), Utilities.IntegralPart(amount.Value));
        transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23468)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), Utilities.FractionalPart(amount.Value));
      }
      transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23522)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), (string)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(16066), StringTable.StringTable.TpI6LFRCPI(23584)]);
      transferForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23600)).SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), (string)transaction.OrderSegment[StringTable.StringTable.TpI6LFRCPI(16066), StringTable.StringTable.TpI6LFRCPI(23664)]);

      // The second argument of Post names the submit control; it is empty in the earlier posts.
      var resultPage = Post(transferForm, StringTable.StringTable.TpI6LFRCPI(8754));
      // The string passed here becomes the error class when a marker maps to no class of its own.
      NavigationBar(resultPage, StringTable.StringTable.TpI6LFRCPI(10846));
      CheckForAlerts(resultPage);

      var tanForm = resultPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23680));
      // The active TAN method is read before the fields are used. A missing method throws below,
      // so the later uses never see null.
      var tanMethod = contact.GetActiveTanMethod();
      if (tanMethod != null)
      {
        var currentTanMethod = tanForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23790)).GetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), "");
        // The first known method ID is switched on only when the form shows another one, by
        // posting the form with a dedicated button. The form is then re-read from the new page.
        if (tanMethod.ID == StringTable.StringTable.TpI6LFRCPI(23866) && currentTanMethod != StringTable.StringTable.TpI6LFRCPI(23866))
        {
          resultPage = Post(tanForm, StringTable.StringTable.TpI6LFRCPI(23878));
          NavigationBar(resultPage, null);
          CheckForAlerts(resultPage);
          tanForm = resultPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23680));
        }
        else if (tanMethod.ID.Substring(0, 4) == StringTable.StringTable.TpI6LFRCPI(23900) && currentTanMethod != StringTable.StringTable.TpI6LFRCPI(23912))
        {
          resultPage = Post(tanForm, StringTable.StringTable.TpI6LFRCPI(23924));
          NavigationBar(resultPage, null);
          CheckForAlerts(resultPage);
          tanForm = resultPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23680));
        }
      }
      else
      {
        // Without an active TAN method no challenge can be shown, so the transfer stops before any
        // TAN step.
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(23948));
      }

      var challenge = "";
      // For the first method the challenge is plain text on the form. For medium-based methods a
      // medium must be chosen and posted first.
      if (tanMethod.ID == StringTable.StringTable.TpI6LFRCPI(23866))
      {
        challenge = tanForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24010)).InnerText.Trim();
      }
      else if (tanMethod.ID.Substring(0, 4) == StringTable.StringTable.TpI6LFRCPI(23900))
      {
        var tanMediumSelect = new HtmlSelectBox(tanForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24068)));
        // The option is located by the medium name, spliced into an XPath. Uses plain
        // SelectSingleNode so that a missing option reaches the explicit error below.
        var tanMediumOption = tanForm.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24142) + tanMethod.Name + StringTable.StringTable.TpI6LFRCPI(24204));
        if (tanMediumOption == null)
          throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), StringTable.StringTable.TpI6LFRCPI(24216) + tanMethod.Name + StringTable.StringTable.TpI6LFRCPI(24254));
        tanMediumSelect.SelectOption(tanMediumOption);
        // Posting the selected medium makes the site return the form that holds the challenge
        // text.
        resultPage = Post(tanForm, StringTable.StringTable.TpI6LFRCPI(24286));
        NavigationBar(resultPage, null);
        CheckForAlerts(resultPage);
        tanForm = resultPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(23680));
        challenge = Tools.HtmlDecode(tanForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24312)).InnerText).Trim();
      }
      else
      {
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(24386));
      }

      // The TAN input is located before the dialog, so a missing field fails before the user is
      // asked for a TAN.
      var tanInput = tanForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24442));
      var challengeData = new BACChallengeResponseData();
      challengeData.Challenge = challenge;
      challengeData.ChallengeTimestamp = DateTime.Now;
      // IntPtr.Zero gives no parent window. The dialog receives the challenge and the order so the
      // user can check both.
      if (BACBanking.DialogDataProvider.QueryTAN(IntPtr.Zero, contact, challengeData, tanMethod, transaction.OrderSegment) == BACDialogResults.Cancelled)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), StringTable.StringTable.TpI6LFRCPI(24484));

      // The TAN typed in the dialog is read back from the contact's indexer, not from
      // challengeData.
      tanInput.SetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), contact[StringTable.StringTable.TpI6LFRCPI(8804)]);
      // Marks the input as a TAN field for the base scraper's own handling of TAN inputs.
      HtmlWebScraper.MarkTanInputField(tanInput);
      resultPage = Post(tanForm, StringTable.StringTable.TpI6LFRCPI(24586));
      NavigationBar(resultPage, StringTable.StringTable.TpI6LFRCPI(24606));
      CheckForAlerts(resultPage);

      // Plain SelectSingleNode, so a page without confirmation reaches the explicit error below
      // instead of failing in the lookup.
      var confirmationNode = resultPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24618));
      if (confirmationNode != null)
      {
        // The bank's confirmation text, decoded and trimmed, goes into the acknowledgement.
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), StringTable.StringTable.TpI6LFRCPI(11856), Tools.HtmlDecode(confirmationNode.InnerText).Trim());
        return;
      }
      throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(24606), StringTable.StringTable.TpI6LFRCPI(24740));
    }

    /// <summary>
    /// Answers the dialog-start request. The stored parameter segments are always added. When
    /// nothing is cached, it also scrapes the accounts, builds the TAN method segment and lists the
    /// allowed TAN methods in the acknowledgement.
    /// </summary>
    protected override void ProcessHKVVB(BACTransaction transaction)
    {
      foreach (BACSegment s in _segments)
      {
        // Stored segments of the TAN segment's type are skipped, because a fresh one is built
        // below and would otherwise appear twice.
        if (s.Type != StringTable.StringTable.TpI6LFRCPI(11012))
          transaction.ResponseSegments.Add(s);
      }

      // On a cached run only the stored segments are returned, and the page fields keep the values
      // of the last uncached run.
      if (!IsCached())
      {
        // This list page is kept in the field that AccountPage reads later.
        _SecurityAccountsPage = LoadPage(_AccountsPage, StringTable.StringTable.TpI6LFRCPI(20246), "main");
        NavigationBar(_SecurityAccountsPage, null);
        CheckForAlerts(_SecurityAccountsPage);
        // The user parameter segment is added before the account segments, so it comes first in
        // the response.
        transaction.ResponseSegments.Add(AssembleHIUPA(contact));

        var allowedTanMethods = new List<string>();
        // DocumentNode.SelectNodes returns null, not an empty list, when nothing matches; that
        // null marks a login with a single account.
        var accountRows = _SecurityAccountsPage.DocumentNode.SelectNodes(StringTable.StringTable.TpI6LFRCPI(24782));
        if (accountRows == null)
        {
          // A certain text in a page element means no usable account, and login is refused.
          if (_SecurityAccountsPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24872)).InnerText.Contains(StringTable.StringTable.TpI6LFRCPI(24884)))
            throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), StringTable.StringTable.TpI6LFRCPI(24912));
          // Clearing the list page makes AccountPage return _DefaultAccountUebersichtPage from now
          // on.
          _SecurityAccountsPage = null;
          _DefaultAccountUebersichtPage = _AccountsPage;
          AddAccountSegments(transaction, _DefaultAccountUebersichtPage);
        }
        else
        {
          foreach (var accountRow in accountRows)
          {
            var accountNumber = accountRow.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(24996)).InnerText;
            // Each row's page overwrites the field, so after the loop it holds the last account's
            // page, which the TAN media lookup below starts from.
            _DefaultAccountUebersichtPage = LoadAccountPage(_SecurityAccountsPage, accountNumber);
            // AddAccountSegments also sets the two TAN fields, so the last account processed
            // decides the checks below.
            AddAccountSegments(transaction, _DefaultAccountUebersichtPage);
          }
        }

        // Version 1 of this segment is built with fixed values for a single method; media found
        // later add numbered entries.
        var segmentHITAN = new BACSegment(StringTable.StringTable.TpI6LFRCPI(11012), 1);
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(25014), 1] = 1;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(25056), 1] = 1;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(25100), 1] = 0;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25140)] = false;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25180)] = false;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25244)] = 0;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25284)] = 0;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25318)] = StringTable.StringTable.TpI6LFRCPI(25362);
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(12242)] = 2;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25372)] = StringTable.StringTable.TpI6LFRCPI(23866);
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25406)] = StringTable.StringTable.TpI6LFRCPI(23866);
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25444)] = 6;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25462)] = 1;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25486)] = StringTable.StringTable.TpI6LFRCPI(25526);
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25542)] = 3;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25560)] = 1;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25596)] = false;
        segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(25638)] = false;

        // The fixed method counts as allowed only when the field read from the account page equals
        // the compared string-table value.
        if (_strUsendId == StringTable.StringTable.TpI6LFRCPI(25692))
          allowedTanMethods.Add(StringTable.StringTable.TpI6LFRCPI(25362));

        // Media are read from the site only when the second field equals that same value.
        if (_strTANbezeichnung == StringTable.StringTable.TpI6LFRCPI(25692))
        {
          var tanListNode = LoadPage(_DefaultAccountUebersichtPage, StringTable.StringTable.TpI6LFRCPI(20246), StringTable.StringTable.TpI6LFRCPI(20640)).SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(25706));
          var tanListPage = Load(tanListNode);
          var tanListMain = LoadPage(tanListPage, "main");
          NavigationBar(tanListMain, null);
          CheckForAlerts(tanListMain);
          var tanListForm = tanListMain.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(25852));
          // The form is posted once to reach the page that lists the media.
          tanListMain = Post(tanListForm, StringTable.StringTable.TpI6LFRCPI(25928));
          NavigationBar(tanListMain, null);
          CheckForAlerts(tanListMain);

          var tanMediaNodes = tanListMain.SafeSelectNodes(StringTable.StringTable.TpI6LFRCPI(25952));
          // Each medium becomes a method in a numbered slot. Slot 1 is the fixed method, so a
          // medium at index i gets suffix i + 2 and ID number i + 1. The first medium, index 0,
          // fills the keys ending in 2 and gets ID prefix + 1.
          foreach (var tanMediumNode in tanMediaNodes)
          {
            // IndexOf gives the node's position in the list, which numbers the slots.
            var index = tanMediaNodes.IndexOf(tanMediumNode);
            var number = (index + 2).ToString();
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26078) + number] = StringTable.StringTable.TpI6LFRCPI(26120) + (index + 1);
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26128) + number] = 2;
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(20092) + number] = StringTable.StringTable.TpI6LFRCPI(23900) + (index + 1);
            // The visible name of the medium is decoded and trimmed. ExecuteHKUEB later looks up
            // the option by this name.
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26152) + number] = Tools.HtmlDecode(tanMediumNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26188)).InnerText).Trim();
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26202) + number] = 6;
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26218) + number] = StringTable.StringTable.TpI6LFRCPI(8978);
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26240) + number] = StringTable.StringTable.TpI6LFRCPI(23912);
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26278) + number] = 6;
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26294) + number] = false;
            segmentHITAN[StringTable.StringTable.TpI6LFRCPI(13450), StringTable.StringTable.TpI6LFRCPI(26334) + number] = false;
            // A medium counts as allowed only when its status cell has the same text compared
            // against above.
            if (tanMediumNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26386)).InnerText == StringTable.StringTable.TpI6LFRCPI(25692))
              allowedTanMethods.Add(StringTable.StringTable.TpI6LFRCPI(26120) + (index + 1));
          }
        }

        transaction.ResponseSegments.Add(segmentHITAN);
        transaction.Acknowledgement = Acknowledgement(StringTable.StringTable.TpI6LFRCPI(11072), new[,]
                                                                              {
                                                                                {StringTable.StringTable.TpI6LFRCPI(11856), StringTable.StringTable.TpI6LFRCPI(11868)},
                                                                                {StringTable.StringTable.TpI6LFRCPI(12268), StringTable.StringTable.TpI6LFRCPI(12280)}
                                                                              });
        // Allowed methods are written to the acknowledgement with keys numbered from 1, in the
        // order they were added.
        for (var i = 0; i < allowedTanMethods.Count; i++)
        {
          transaction.Acknowledgement[StringTable.StringTable.TpI6LFRCPI(26400), StringTable.StringTable.TpI6LFRCPI(12432) + (i + 1)] = allowedTanMethods[i];
        }
      }
    }

    #endregion

    #region Private

    /// <summary>
    /// Builds two account segments from one account page: one for the current account and one for
    /// the securities account, both with the bank code and owner from the info frame. It also
    /// stores the two TAN-related fields that ProcessHKVVB compares.
    /// </summary>
    private void AddAccountSegments(BACTransaction transaction, HtmlDocument accountPage)
    {
      var mainPage = LoadPage(accountPage, StringTable.StringTable.TpI6LFRCPI(20246), "main");
      // The presence of a certain node means the account cannot be used, so processing stops with
      // an error instead of adding segments.
      if (mainPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26430)) != null)
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), StringTable.StringTable.TpI6LFRCPI(26578));
      NavigationBar(mainPage, null);

      // These two values overwrite the fields on every call, so only the last account's values are
      // left for ProcessHKVVB.
      _strUsendId = mainPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26816)).InnerText.Trim();
      _strTANbezeichnung = mainPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26980)).InnerText.Trim();

      // The info frame is reached by one frame step from the account page, not from the main frame
      // loaded above.
      var infoPage = LoadPage(accountPage, StringTable.StringTable.TpI6LFRCPI(27152));
      // Leading zeros are removed, so a shown 0001234567 becomes 1234567.
      var accountNumber = infoPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27176)).InnerText.TrimStart('0');
      var depotNumber = infoPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27278)).InnerText.TrimStart('0');
      var bankCode = infoPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27380)).InnerText;
      // Owner defaults to a fixed string when the page has no owner node.
      var owner = StringTable.StringTable.TpI6LFRCPI(19026);
      var ownerNode = infoPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27478));
      if (ownerNode != null)
        owner = ownerNode.InnerText;

      // Both segments share type and version 5 and differ in number, account kind and allowed
      // transactions.
      var segAccount = new BACSegment(StringTable.StringTable.TpI6LFRCPI(27516), 5);
      segAccount[StringTable.StringTable.TpI6LFRCPI(27530), "kontonummer"] = accountNumber;
      segAccount[StringTable.StringTable.TpI6LFRCPI(27530), "unterkontomerkmal"] = StringTable.StringTable.TpI6LFRCPI(21754);
      segAccount[StringTable.StringTable.TpI6LFRCPI(27530), "blz"] = bankCode;
      segAccount[StringTable.StringTable.TpI6LFRCPI(18636), 1] = StringTable.StringTable.TpI6LFRCPI(86);
      SetAccountOwner(segAccount, owner);
      // The current account is always given as euro, without checking the page.
      segAccount["Waehrung", 1] = "EUR";
      segAccount["S-KontoIdent", 1] = "J";
      // Each allowed transaction is a pair: a transaction type and a value of 1.
      segAccount[StringTable.StringTable.TpI6LFRCPI(27566), StringTable.StringTable.TpI6LFRCPI(27626)] = StringTable.StringTable.TpI6LFRCPI(17114);
      segAccount[StringTable.StringTable.TpI6LFRCPI(27566), StringTable.StringTable.TpI6LFRCPI(25056)] = 1;
      segAccount[StringTable.StringTable.TpI6LFRCPI(27666), StringTable.StringTable.TpI6LFRCPI(27626)] = StringTable.StringTable.TpI6LFRCPI(12970);
      segAccount[StringTable.StringTable.TpI6LFRCPI(27666), StringTable.StringTable.TpI6LFRCPI(25056)] = 1;
      segAccount[StringTable.StringTable.TpI6LFRCPI(27726), StringTable.StringTable.TpI6LFRCPI(27626)] = StringTable.StringTable.TpI6LFRCPI(12998);
      segAccount[StringTable.StringTable.TpI6LFRCPI(27726), StringTable.StringTable.TpI6LFRCPI(25056)] = 1;
      transaction.ResponseSegments.Add(segAccount);

      // The securities account gets no currency and a single allowed transaction.
      var segDepot = new BACSegment(StringTable.StringTable.TpI6LFRCPI(27516), 5);
      segDepot[StringTable.StringTable.TpI6LFRCPI(27530), "kontonummer"] = depotNumber;
      segDepot[StringTable.StringTable.TpI6LFRCPI(27530), "unterkontomerkmal"] = StringTable.StringTable.TpI6LFRCPI(21754);
      segDepot[StringTable.StringTable.TpI6LFRCPI(27530), "blz"] = bankCode;
      segDepot[StringTable.StringTable.TpI6LFRCPI(18636), 1] = StringTable.StringTable.TpI6LFRCPI(86);
      SetAccountOwner(segDepot, owner);
      segDepot["S-KontoIdent", 1] = StringTable.StringTable.TpI6LFRCPI(27786);
      segDepot[StringTable.StringTable.TpI6LFRCPI(27566), StringTable.StringTable.TpI6LFRCPI(27626)] = StringTable.StringTable.TpI6LFRCPI(17128);
      segDepot[StringTable.StringTable.TpI6LFRCPI(27566), StringTable.StringTable.TpI6LFRCPI(25056)] = 1;
      transaction.ResponseSegments.Add(segDepot);
    }

    /// <summary>
    /// Builds a SWIFT statement from the turnover page. Opening and closing balances are taken from
    /// a summary block or, without one, from the single balance on the page. Rows dated before
    /// fromDate are dropped, and rows booked after toDate are removed again from the closing
    /// balance.
    /// </summary>
    private BACSwiftStatement ExtractStatement(HtmlDocument statementPage, BACAccount account, DateTime fromDate, DateTime toDate)
    {
      BACSwiftStatement statement = new BACSwiftStatement();
      // No reference or statement number is available on the page, so fixed values are used.
      statement.TransactionReferenceNumber = "NONREF";
      statement.AccountIdentificationCode = account.BankCode + "/" + account.AccountNumber;
      statement.StatementNumber = "0";

      var node = statementPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27818));

      // MinValue means no end date, so today is used; the checks below compare against it.
      if (toDate == DateTime.MinValue)
      {
        toDate = DateTime.Today;
      }

      DateTime? openingDate;
      decimal? openingAmount;
      string openingCurrency;
      DateTime? closingDate;
      decimal? closingAmount;
      string closingCurrency;
      // Without a summary block, opening and closing balances are both the current balance, dated
      // fromDate and toDate.
      if (node == null)
      {
        openingDate = fromDate;
        openingAmount = Utilities.ParseDecimal(statementPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(27924)).InnerText);
        // Same fixed-offset currency read as in ExecuteHKSAL: three characters from offset 15.
        openingCurrency = statementPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28050)).InnerText.Substring(15, 3);
        closingDate = toDate;
        closingAmount = openingAmount;
        closingCurrency = openingCurrency;
      }
      else
      {
        openingDate = Utilities.ParseDate(node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28132)).InnerText);
        openingAmount = Utilities.ParseDecimal(node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28164)).InnerText);
        openingCurrency = node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28196)).InnerText.Trim();
        closingDate = Utilities.ParseDate(node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28228)).InnerText);
        var closingAmountText = node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28260)).InnerText.Trim();
        // Text that matches this pattern is parsed with invariant culture; any other text goes
        // through Utilities.ParseDecimal with its own parsing rules.
        if (new Regex(StringTable.StringTable.TpI6LFRCPI(28292)).IsMatch(closingAmountText))
          closingAmount = decimal.Parse(closingAmountText, CultureInfo.InvariantCulture);
        else
          closingAmount = Utilities.ParseDecimal(node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28260)).InnerText);
        closingCurrency = node.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28306)).InnerText.Trim();
      }

      // Each missing part aborts the statement with its own error.
      if (!openingDate.HasValue)
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28338));
      // The opening date counts only when it lies strictly between fromDate and toDate; otherwise
      // fromDate is used. With the range 1 to 31 May, an opening date of 10 May stays and one of 1
      // May becomes fromDate.
      statement.OpeningBalanceDate = (openingDate.Value > fromDate && openingDate.Value < toDate ? openingDate.Value : fromDate);

      if (!openingAmount.HasValue)
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28416));
      statement.OpeningBalanceAmount = openingAmount.Value;
      statement.OpeningBalanceCurrencyCode = openingCurrency;

      if (!closingDate.HasValue)
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28498));
      // The closing date is clamped the same way to toDate. A date inside the range may later be
      // replaced by the date of the last line.
      statement.ClosingBalanceDate = (closingDate.Value < toDate && closingDate.Value > fromDate ? closingDate.Value : toDate);

      if (!closingAmount.HasValue)
        throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28576));
      statement.ClosingBalanceAmount = closingAmount.Value;
      statement.ClosingBalanceCurrencyCode = closingCurrency;

      var rowNodes = statementPage.DocumentNode.SelectNodes(StringTable.StringTable.TpI6LFRCPI(28658));
      if (rowNodes != null)
      {
        // A stack is enumerated last-pushed first, so lines come out in the reverse of their order
        // on the page.
        var statementLines = new Stack<BACSwiftStatementLine>();
        foreach (var rowNode in rowNodes)
        {
          var statementLine = new BACSwiftStatementLine(statement);
          var validityDate = Utilities.ParseDate(rowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26188)).InnerText.Trim());
          if (!validityDate.HasValue)
            throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28768));

          // Rows whose validity date is before fromDate are skipped entirely and do not affect the
          // balance.
          if (validityDate.Value.CompareTo(fromDate) >= 0)
          {
            statementLine.ValidityDate = validityDate.Value;
            var entryDate = Utilities.ParseDate(rowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(28832)).InnerText);
            if (!entryDate.HasValue)
              throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28846));
            statementLine.EntryDate = entryDate.Value;

            var amountText = rowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(26386)).InnerText;
            // Starts from a default currency that ParseDecimal may replace with the one found in
            // the amount text.
            var currencyCode = StringTable.StringTable.TpI6LFRCPI(28904);
            var amount = Utilities.ParseDecimal(amountText, ref currencyCode);
            if (!amount.HasValue)
              throw new MessageException(StringTable.StringTable.TpI6LFRCPI(28914));
            statementLine.CurrencyCode = currencyCode;
            statementLine.Amount = amount.Value;
            statementLine.TransactionType = StringTable.StringTable.TpI6LFRCPI(29006);
            statementLine.CustomerReference = StringTable.StringTable.TpI6LFRCPI(29018);
            // Business transaction code 20 for debits and 51 for credits; zero counts as a credit.
            statementLine.BusinessTransactionCode = amount.Value < 0 ? 20 : 51;

            var textLines = rowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29034)).InnerHtml.Split(new string[] { StringTable.StringTable.TpI6LFRCPI(29048) }, StringSplitOptions.None);
            var bookingText = Tools.HtmlDecode(textLines[0]).Trim();
            statementLine.BusinessTransactionText = bookingText;
            if (textLines.Length > 1)
            {
              var purposeStart = 0;
              // Only for one kind of booking text, and only when the details contain "/", is the
              // counterparty taken from the start of the details.
              if (bookingText == StringTable.StringTable.TpI6LFRCPI(29060) && textLines[1].Contains("/"))
              {
                // Appending the separator before the search guarantees a hit. Without a separator
                // in the details, purposeStart becomes the line's length, the whole line is
                // treated as account data and the purpose is empty.
                purposeStart = (textLines[1] + StringTable.StringTable.TpI6LFRCPI(5088)).IndexOf(StringTable.StringTable.TpI6LFRCPI(5088));
                // Parts split on "/" give the account in part 1 and any bank code in part 2.
                var accountParts = textLines[1].Substring(0, purposeStart).Split('/');
                if (BlzInfo.IsValidIBAN(accountParts[1]))
                  statementLine.IBAN = accountParts[1];
                else
                  statementLine.AccountNumber = accountParts[1].Substring(0, Math.Min(accountParts[1].Length, 34));
                if (accountParts.Length > 2)
                  statementLine.BankCode = accountParts[2];
              }
              // The purpose is broken into pieces of 27 characters by Utilities.segmentText.
              statementLine.Purpose = Utilities.segmentText(Tools.HtmlDecode(textLines[1].Substring(purposeStart)), 27);
            }

            statementLines.Push(statementLine);
            // A line booked after toDate is already in the page's closing balance, so its amount
            // is taken out. Closing 1000 with a later line of -50 gives 1050.
            if (statementLine.EntryDate > toDate)
              statement.ClosingBalanceAmount -= amount.Value;
          }
        }

        // Lines are added in stack order up to the first one booked after toDate. Each added line
        // moves the closing date to its own entry date.
        foreach (var statementLine in statementLines)
        {
          if (statementLine.EntryDate > toDate)
            break;
          statement.StatementLines.Add(statementLine);
          statement.ClosingBalanceDate = statementLine.EntryDate;
        }
      }

      return statement;
    }

    /// <summary>
    /// Builds the holdings statement from the securities overview. Each table row is one entry with
    /// name, ISIN, quantity, price and value, and the page total is set as the final value. A page
    /// without rows gives a zero euro total.
    /// </summary>
    private BACSwiftStatementOfHoldings ExtractStatementOfHoldings(HtmlDocument depotUebersichtPage, BACAccount account, BACSwiftStatementOfHoldings.SwiftTypes swiftType)
    {
      BACSwiftStatementOfHoldings statementOfHoldings = new BACSwiftStatementOfHoldings(swiftType);
      statementOfHoldings.PageNumber = StringTable.StringTable.TpI6LFRCPI(29086);
      var node = depotUebersichtPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29102));
      // The statement date comes from an attribute of a page node; an unparseable value stops
      // here.
      var statementPeriod = Utilities.ParseDate(node.GetAttributeValue(StringTable.StringTable.TpI6LFRCPI(10), ""));
      if (statementPeriod.HasValue == false) throw new MessageException(StringTable.StringTable.TpI6LFRCPI(29170));
      statementOfHoldings.StatementPeriod = statementPeriod.Value;

      statementOfHoldings.SafekeepingAccount = account.BankCode + "/" + account.AccountNumber;
      var tableNodeCollection = depotUebersichtPage.DocumentNode.SelectNodes("//tbody[@id='depotWerteTable']/tr");

      if (tableNodeCollection != null)
      {
        foreach (var statementOfHoldingsRowNode in tableNodeCollection)
        {
          var statementOfHoldingsEntry = new BACSwiftStatementOfHoldingsEntry(statementOfHoldings);
          var identificationOfSecurities = statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29486)).InnerText;
          // First removes what the string-table pattern matches, then turns runs of hyphens into a
          // separator and trims, before cutting into 35-character pieces.
          identificationOfSecurities = Regex.Replace(identificationOfSecurities, StringTable.StringTable.TpI6LFRCPI(29506), "");
          identificationOfSecurities = Regex.Replace(identificationOfSecurities, @"(\-+)", StringTable.StringTable.TpI6LFRCPI(5088)).Trim();
          statementOfHoldingsEntry.IdentificationOfSecurities = Utilities.segmentText(identificationOfSecurities, 35);

          statementOfHoldingsEntry.ISIN = statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29522)).InnerText;

          // MT508 carries the quantity in a balance subentry. The other type stores qualifier,
          // type and quantity on the entry itself.
          if (swiftType == BACSwiftStatementOfHoldings.SwiftTypes.SwiftMT508)
          {
            var balance = new BACSwiftStatementOfHoldingsSubentry();
            var securitiesQuantity = Utilities.ParseDecimal(statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29542)).InnerText);
            if (securitiesQuantity.HasValue == false) throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), StringTable.StringTable.TpI6LFRCPI(29562));
            balance.SetBalance("AMOR", "OTHR", StringTable.StringTable.TpI6LFRCPI(29638), securitiesQuantity.Value);
            statementOfHoldingsEntry.AddSubentry(balance);
          }
          else
          {
            statementOfHoldingsEntry.SecuritiesQualifier = "AMOR";
            statementOfHoldingsEntry.SecuritiesType = "OTHR";
            var securitiesQuantity = Utilities.ParseDecimal(statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29542)).InnerText);
            if (securitiesQuantity.HasValue == false)
              throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), StringTable.StringTable.TpI6LFRCPI(29562));
            statementOfHoldingsEntry.SecuritiesQuantity = securitiesQuantity.Value;
          }

          var marketValueNode = statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29650));

          // The cell's raw HTML is split on several separators with empty parts removed. A cell
          // with no text would leave nothing at index 0 and fail there.
          var marketValueLines = marketValueNode.InnerHtml.Split(new string[] { StringTable.StringTable.TpI6LFRCPI(29048), StringTable.StringTable.TpI6LFRCPI(29670), StringTable.StringTable.TpI6LFRCPI(29682), StringTable.StringTable.TpI6LFRCPI(29694) }, StringSplitOptions.RemoveEmptyEntries);

          var currencyCode = StringTable.StringTable.TpI6LFRCPI(28904);
          // The first line is tried first. When it comes out in euro and a second line exists, the
          // second line replaces it.
          var securitiesPricePerUnit = Utilities.ParseDecimal(marketValueLines[0], ref currencyCode);
          if (marketValueLines.Length > 1 && currencyCode == "EUR") securitiesPricePerUnit = Utilities.ParseDecimal(marketValueLines[1], ref currencyCode);
          if (securitiesPricePerUnit.HasValue)
          {
            statementOfHoldingsEntry.PricePerUnitQualifier = "MRKT";
            statementOfHoldingsEntry.PricePerUnitCurrencyCode = currencyCode;
            statementOfHoldingsEntry.PricePerUnitAmount = securitiesPricePerUnit.Value;
          }
          else
          {
            // Fallback when the price could not be parsed: takes a leading number followed by
            // whitespace, for example 12,50 in "12,50 St". The qualifier is set but no currency.
            Match sPricePerUnitMatch = Regex.Match(marketValueLines[0], @"(?<v>\d+(,\d+)?)\s+");
            if (sPricePerUnitMatch.Success)
            {
              statementOfHoldingsEntry.PricePerUnitQualifier = "MRKT";
              statementOfHoldingsEntry.PricePerUnitAmount = Utilities.ParseDecimal(sPricePerUnitMatch.Groups["v"].Value).Value;
            }
          }

          var valueNode = statementOfHoldingsRowNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29812));
          var valueLines = valueNode.InnerHtml.Split(new string[] { StringTable.StringTable.TpI6LFRCPI(29048), StringTable.StringTable.TpI6LFRCPI(29670), StringTable.StringTable.TpI6LFRCPI(29682), StringTable.StringTable.TpI6LFRCPI(29694) }, StringSplitOptions.RemoveEmptyEntries);

          currencyCode = StringTable.StringTable.TpI6LFRCPI(28904);
          var value = Utilities.ParseDecimal(valueLines[0], ref currencyCode);
          // For the value the rule is reversed: the second line is used only when the first line's
          // currency is not euro.
          if (valueLines.Length > 1 && currencyCode != "EUR")
          {
            value = Utilities.ParseDecimal(valueLines[1], ref currencyCode);
          }
          // A value that cannot be parsed is left unset instead of failing the entry.
          if (value.HasValue)
          {
            statementOfHoldingsEntry.SetValue(currencyCode, value.Value);
          }
          statementOfHoldings.StatementOfHoldingsEntries.Add(statementOfHoldingsEntry);
        }

        // Total and its currency are read from separate page nodes; only the amount is checked.
        var FinalValue = depotUebersichtPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(29832)).InnerText;
        var FinalCurrency = depotUebersichtPage.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(30018)).InnerText;

        var finalValue = Utilities.ParseDecimal(FinalValue);
        if (finalValue.HasValue == false) throw new MessageException("W-Pos-Endbetrag '" + FinalValue + StringTable.StringTable.TpI6LFRCPI(21732));
        statementOfHoldings.SetFinalValue(FinalCurrency, finalValue.Value);
      }
      else
      {
        // Without any rows the total is always zero euro.
        statementOfHoldings.SetFinalValue("EUR", 0.00M);
      }

      return statementOfHoldings;
    }

    /// <summary>
    /// Scans the error markers in the page's navigation bar. Codes in the ignore list are skipped.
    /// The first code not in that list always throws: two codes have their own exceptions, and the
    /// rest carry the page's error text under a mapped class. When nothing throws it returns the
    /// last code seen, or an empty string when there is no bar or no marker.
    /// </summary>
    private string NavigationBar(HtmlDocument awb, string optional)
    {
      var awbNavigationBar = awb.DocumentNode.SelectSingleNode("//div[@id='NavigationBar']");
      var awbErrorMsgName = "";
      string awbErrorMsgClass = null;
      if (awbNavigationBar != null)
      {
        var awbErrorMsgNodes = awbNavigationBar.SelectNodes(StringTable.StringTable.TpI6LFRCPI(30408));
        if (awbErrorMsgNodes != null)
        {
          foreach (var awbErrorMsgNode in awbErrorMsgNodes)
          {
            awbErrorMsgName = awbErrorMsgNode.InnerText;
            // Ignored codes are not errors, though callers can still read the last one from the
            // return value, as ExecuteHKKAZ does with 0005.
            if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30460) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30470) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30480) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30490) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30500) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30510) ||
                awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(25362) ||
                awbErrorMsgName == "0005")
              continue;

            if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30522))
              throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(30584), StringTable.StringTable.TpI6LFRCPI(30596));
            if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30534))
              throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(30632), StringTable.StringTable.TpI6LFRCPI(30644));

            // Maps three codes to error classes. Any other code leaves the class null.
            if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30546))
              awbErrorMsgClass = StringTable.StringTable.TpI6LFRCPI(12674);
            else if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30558))
              awbErrorMsgClass = StringTable.StringTable.TpI6LFRCPI(10846);
            else if (awbErrorMsgName == StringTable.StringTable.TpI6LFRCPI(30570))
              awbErrorMsgClass = StringTable.StringTable.TpI6LFRCPI(9370);

            var awbErrorText = Tools.HtmlDecode(awbNavigationBar.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(30698)).InnerText);
            // Class priority is the mapped class, then the caller's optional value, then a
            // default. Passing null as optional therefore means the default.
            throw new PairedDataException(awbErrorMsgClass ?? optional ?? StringTable.StringTable.TpI6LFRCPI(10846), awbErrorText);
          }
        }
      }

      return awbErrorMsgName;
    }

    /// <summary>
    /// Follows a chain of frames by name, loading each frame's src and checking it for alerts, and
    /// returns the last page. With no names it returns doc unchanged.
    /// </summary>
    private HtmlDocument LoadPage(HtmlDocument doc, params string[] name)
    {
      try
      {
        for (var i = 0; i < name.Length; i++)
        {
          // Frame src is used as a path on the host of the last response, so absolute URLs in src
          // would not resolve correctly.
          var URL = doc.SafeSelectSingleNode($"//frame[@name='{name[i]}']").GetAttributeValue("src", "");
          doc = Load(LastResponseUri.Scheme + "://" + LastResponseUri.Authority + URL);
          CheckForAlerts(doc);
        }
        return doc;
      }
      catch (MessageException)
      {
        foreach (var node in doc.SafeSelectNodes("//frame"))
        {
          var URL = node.GetAttributeValue("src", "");
          doc = Load(LastResponseUri.Scheme + "://" + LastResponseUri.Authority + URL);
        }
        // The bare throw keeps the original exception and its stack trace.
        throw;
      }
    }

    /// <summary>
    /// Returns the page for an account. Without a list page it is the stored default page.
    /// Otherwise a link is chosen by account number, with separate XPaths for accounts named with
    /// Depot and for the rest.
    /// </summary>
    private HtmlDocument AccountPage(BACAccount account)
    {
      HtmlDocument accountPage = null;
      HtmlNode accountPageNode = null;

      // A null list page comes from ProcessHKVVB's single-account branch or from ProcessHKVVB
      // never having run.
      if (_SecurityAccountsPage == null)
      {
        accountPage = _DefaultAccountUebersichtPage;
      }
      else
      {
        if (account.AcctName.Contains("Depot"))
        {
          accountPageNode = _SecurityAccountsPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(30786) + account.AccountNumber + StringTable.StringTable.TpI6LFRCPI(30826));
        }
        else
        {
          accountPageNode = _SecurityAccountsPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(30848) + account.AccountNumber + StringTable.StringTable.TpI6LFRCPI(30826));
        }
        if (accountPageNode != null)
        {
          // Loading the link node yields a fresh page, so repeated calls repeat the request.
          accountPage = Load(accountPageNode);
        }
        else
        {
          throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(10846), "Gewünschtes konto konntenicht gefunden werden.", "");
        }
      }
      return accountPage;
    }

    /// <summary>
    /// Uses the same XPath as AccountPage's non-Depot case to open an account from the list page by
    /// number.
    /// </summary>
    private HtmlDocument LoadAccountPage(HtmlDocument accountsPage, string accountNumber)
    {
      return Load(accountsPage.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(30848) + accountNumber + StringTable.StringTable.TpI6LFRCPI(30826)));
    }

    /// <summary>
    /// Throws TimeoutException when the page has an alert box or a warning node; the alert box wins
    /// when both are present. Logout catches this type, so alerts do not stop a logout.
    /// </summary>
    private void CheckForAlerts(HtmlDocument page)
    {
      var alertNode = page.DocumentNode.SelectSingleNode("//div[contains(@class, 'actionBox alert')]");
      var warningNode = page.DocumentNode.SelectSingleNode(StringTable.StringTable.TpI6LFRCPI(31032));

      if (alertNode != null)
      {
        // The message is the decoded text of a child node of the alert box, not the whole box.
        throw new TimeoutException(Tools.HtmlDecode(alertNode.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(31220)).InnerText));
      }
      else if (warningNode != null)
      {
        throw new TimeoutException(Tools.HtmlDecode(warningNode.InnerText.Trim()));
      }
    }

    /// <summary>
    /// Throws with the form's message when the page still holds the PIN/TAN login form.
    /// </summary>
    private void CheckLoginError(HtmlDocument page)
    {
      var loginForm = page.DocumentNode.SelectSingleNode("//form[@id='pinTanLogin']");
      if (loginForm != null)
      {
        var message = Tools.HtmlDecode(loginForm.SafeSelectSingleNode(StringTable.StringTable.TpI6LFRCPI(31314)).InnerText);
        // Replaces matches of the string-table pattern with the separator before the message is
        // shown.
        message = Regex.Replace(message, StringTable.StringTable.TpI6LFRCPI(31372), StringTable.StringTable.TpI6LFRCPI(5088));
        throw new PairedDataException(StringTable.StringTable.TpI6LFRCPI(9370), message);
      }
    }

    /// <summary>
    /// Compares account numbers without surrounding spaces or leading zeros, so " 00123" and "123"
    /// are equal, and "000" equals an empty string.
    /// </summary>
    private bool AreEqualNumbers(string first, string second)
    {
      return first.Trim().TrimStart('0') == second.Trim().TrimStart('0');
    }

    #endregion
  }
}
