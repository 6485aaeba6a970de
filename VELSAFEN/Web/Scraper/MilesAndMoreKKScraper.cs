/*
 * Scrapes a credit-card web portal and maps its pages into banking segments. Login posts the login
 * form and turns known failure pages into exceptions. ProcessHKVVB reads one account segment per
 * card from the page currently loaded. ExecuteDKKKS reads a card's available amount and limit, and
 * ExecuteDKKKU downloads the card's movements as CSV and writes each into a HIKKU segment. All
 * methods share currentDoc, the page loaded last, and every navigation goes through tryRedirect,
 * which clears intermediate pages and throws on error pages, so each step depends on the page the
 * step before it left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using System.Collections;
using System.Net;
using VELSAFEN.Net;
using VELSAFEN.Web.Exceptions;
using VELSAFEN.Web.Scraper.PDF;
using VELSAFEN.Web.Scraper.CreditCard;
using KeyValueException = ErrorDetails.DetailedException;
using MessageException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
  /// <summary>
  /// Every step reads and replaces the inherited currentDoc, so a card's balance and movements are
  /// only read after requestOverviewPage has brought that field back to the card overview.
  /// </summary>
  public class MilesAndMoreKKScraper : BACWebScraper
  {
    static readonly string LoginUrl = "https://www.miles-and-more.com/online/portal/at/de/login";
    /// <summary>
    /// Static, so every instance of this scraper shares the same segment set that the constructor
    /// fills through RetrieveBPDs.
    /// </summary>
    static BACSegments bpdSegments = new BACSegments();

    /// <summary>The message whose error code the site's failures report (outside Login, that of an empty message).</summary>
    BACMessage message = new BACMessage();

    public MilesAndMoreKKScraper()
    {
      // Runs for each new instance and refills the shared static segment set passed by ref.
      RetrieveBPDs(ref bpdSegments);

      // Überlappen (CanOverlap) eine evtl. Warnmeldung anzeigt (diese soll also ignoriert werden)
      HtmlNode.ElementsFlags.Remove("form");
      // HtmlNode.ElementsFlags is a static HtmlAgilityPack table, so this change affects every
      // document parsed in the process afterwards. With CanOverlap, a form may overlap other
      // elements while parsing, so inputs after it are not cut off from it.
      HtmlNode.ElementsFlags.Add("form", HtmlElementFlag.CanOverlap);
    }

    public override List<ParameterInfo> Parameters
    {
      get
      {
        // A new list is built on each read, so callers can change it without affecting later
        // reads.
        return new List<ParameterInfo>
        {
          new ParameterInfo
          {
            // The Pattern and the length bounds agree: 5 to 30 ASCII letters or digits.
            ID = ParameterInfo.ParameterUserID,
            Name = "Username",
            Info = "Benutzername ist in der Online-Banking-Webanwendung das, was vor dem #-Zeichen (und ggf. zusätzlicher Ziffernfolge) steht, die man zur Schlüsselgenerierung auf der HBCI-Plattform angegeben hat.",
            Type = ParameterType.Alpha5To30,
            MinLength = 5,
            MaxLength = 30,
            Pattern = new Regex ("^[0-9a-zA-Z]{5,30}$"),
            ShowCrypted = true,
            IsPassword = false
          }
        };
      }
    }

    protected override void Login(BACMessage message)
    {
      // The login page is passed through tryRedirect like every other page, so error pages are
      // already caught here.
      currentDoc = tryRedirect (Load (LoginUrl));

      // Set before Refresh so that the reloaded login page is requested with this cookie.
      cookies.Add (LastResponseUri, new Cookie("COOKIE_SUPPORT", "true"));

      Refresh();

      // fill out form and submit
      HtmlNode theForm = currentDoc.SafeGetElementById("loginForm");
      // SafeSelectSingleNode is used for all three fields, so each must exist in the form for the
      // login to continue.
      theForm.SafeSelectSingleNode(".//*[@name='username']").SetAttributeValue ("value", contact.UserID);
      theForm.SafeSelectSingleNode(".//*[@name='password']").SetAttributeValue ("value", security.getParameter("PIN"));
      // The submit button's value is set to the form id, and the same button node is passed to
      // Post as the submitting element.
      theForm.SafeSelectSingleNode(".//*[@name='login:loginButton']").SetAttributeValue ("value", "loginForm");

      // The known login-failure headlines are excluded from tryRedirect's generic headline check,
      // so they reach the specific checks below.
      currentDoc = tryRedirect (Post (theForm, theForm.SafeSelectSingleNode(".//*[@name='login:loginButton']")));

      // check that login was successful
      if (currentDoc.DocumentNode.SelectSingleNode ("//*[@class='block-content'][contains(*[@class='content-headline']/text(),'login fehlgeschlagen')]") != null)
      {
        // Inside Login, message is the parameter, not the field of the same name.
        throw new KeyValueException (message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgUnknownUserIDOrPIN));
      }

      if (currentDoc.DocumentNode.SelectSingleNode ("//*[@class='block-content'][contains(*[@class='content-headline']/text(),'Onlinezugang nicht freigegeben')]") != null)
      {
        throw new KeyValueException (message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgOnlineBankingDisabled));
      }

      // Matches a content block whose own text contains that word, not its headline.
      if (currentDoc.DocumentNode.SelectSingleNode ("//*[@class='block-content'][contains(text(),'Authentifizieren')]") != null)
      {
        throw new KeyValueException (message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage (BACErrorTexts.ErrorMSgNo2FAMethodsAvailable));
      }

      // possibly password reset required
      if (currentDoc.DocumentNode.SelectSingleNode ("//*[@id='neu-passwortView']") != null)
      {
        // The password page is left by loading the page's content form without changing any field.
        currentDoc = tryRedirect (Load (currentDoc.SafeSelectSingleNode ("//form[@class='content-form']")));
      }

      // check that we do not get another "neuen Passwort vergeben" page, since VELSAFEN.exe doesnt support this.
      if (currentDoc.DocumentNode.SelectSingleNode ("//*[@id='neu-passwortView']") != null)
      {
        // The same step is repeated for a second password page. A third such page is not handled
        // here.
        currentDoc = tryRedirect (Load (currentDoc.SafeSelectSingleNode ("//form[@class='content-form']")));
      }

      // check that the user is presented with disclosures he must confirm that we cant ignore
      HtmlNode hasModals = currentDoc.DocumentNode.SelectSingleNode (".//*[@class='block-content']");
      // hasModals is the first content block on the page, and both text checks below test only
      // that one block.
      if (hasModals != null && hasModals.InnerText.Contains("In der Zwischenzeit stehen Ihnen diese Bankgeschäfte nicht zur Verfügung."))
      {
        // Both this case and the customer-information case use the PIN-change error code, each
        // with its own message text.
        throw new KeyValueException (BACWebScraper.SYS_ERROR_PIN_MUST_BE_CHANGED, "PIN muss im Web-Banking geändert werden.");
      }

      // check that the user is presented with disclosures he must confirm that we cant ignore
      if (hasModals != null && hasModals.InnerText.Contains("Zustimmung zu Kundeninformation"))
      {
        throw new KeyValueException (BACWebScraper.SYS_ERROR_PIN_MUST_BE_CHANGED, "Zustimmung zu Kundeninformation ist im Web-Banking zu bestätigen.");
      }

      // or if our countdown expired
      if (currentDoc.DocumentNode.SelectSingleNode ("//meta[@http-equiv='refresh']") != null)
      {
        // Any meta refresh tag left on the page after the steps above is reported as an expired
        // wait.
        throw new KeyValueException (message.GetBankingErrorCode(), "Die Wartezeit ist abgelaufen. Zum Abschluss des Vorgangs, bitte nochmals mit neuem Transaktionscode versuchen.");
      }
    }

    /// <summary>
    /// Adds the HIUPA segment first, then one account segment per card after it, in page order.
    /// </summary>
    protected override void ProcessHKVVB (BACTransaction transHKVVB)
    {
      BACSegment hIUPA = AssembleHIUPA (contact);
      transHKVVB.ResponseSegments.Add (hIUPA);

      // Reads currentDoc without navigating, so it relies on the page that Login left loaded.
      ReadUserAccounts (transHKVVB.ResponseSegments);
    }

    void ReadUserAccounts (BACSegments resultset)
    {
      // read account owner
      string accountOwner = currentDoc.SafeSelectSingleNode("//tr[@id='basicData']/td[2]/div[1]").InnerText.Trim();

      // read kreditkarten from overview page
      foreach (HtmlNode kreditkartenNode in currentDoc.SafeSelectNodes ("//div[@class='column-inner']//a[contains(@id,'opToggle')]"))
      {
        // Although named hIUPD, the segment is created with code HKKTU. One is built for each card
        // link in the overview columns.
        BACSegment hIUPD = new BACSegment (SegCodes.HKKTU, 3);

        // parse account label and get first 30 characters (as we append later 4 chars for the account number)
        string accountLabel = kreditkartenNode.SafeSelectSingleNode(".//span[1]").InnerText.Trim();
        // Example: a 35-character label keeps its first 30 characters, while a 12-character label
        // is kept whole.
        hIUPD [1, 1] = (accountLabel.Length >= 30) ? (accountLabel.Substring(0, 30)) : (accountLabel);

        // third line has the last 4 numbers of the card number
        string accountNumber = kreditkartenNode.SafeSelectSingleNode(".//span[3]").InnerText.Trim();
        // Keeps only the last four characters, so "1234 56XX XXXX 9876" becomes "9876". A text
        // shorter than four characters makes Substring throw ArgumentOutOfRangeException.
        accountNumber = accountNumber.Substring (accountNumber.Length-4);
        hIUPD [1, 2] = accountNumber;
        // The subaccount field is left empty, but it is still written.
        hIUPD [1, 3] = "";

        hIUPD [1, 4] = contact.BankCode;
        hIUPD [1, 5] = contact.UserID;

        string plainAccountBalance = kreditkartenNode.SafeSelectSingleNode(".//span[2]").InnerText;
        
        // try to normalize balance
        string currency = "";
        // The balance text is parsed only as a check. A failure aborts the read of all accounts,
        // and only the currency it yields is stored.
        decimal? accountBalance = Utilities.ParseDecimal(plainAccountBalance, ref currency);
        if (accountBalance == null)
        {
          throw new MessageException("Kontostand kann nicht ermittelt werden.");
        }

        // The currency is stored exactly as ParseDecimal reports it and may be empty.
        hIUPD [2, 1] = currency;

        // The same owner, taken once from the basic-data row, is written to every card.
        SetAccountOwner (hIUPD, accountOwner);        

        // Marks each card as supporting the CreditCard and CreditCardMovements transactions.
        Utilities.AppendTransactionsToUpd (hIUPD, new string[] {"CreditCard", "CreditCardMovements"});

        resultset.Add(hIUPD);
      }
    }

    protected override void ExecuteDKKKS (BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
    {
      // The segment is filled by CheckBalance and must pass Verify before it is added to the
      // response.
      BACSegment hIKAZ = new BACSegment (SegCodes.HIKAZ, 1);

      string ackText;
      CheckBalance (hIKAZ, executingAccount, out ackText);

      hIKAZ.Verify();

      if (!String.IsNullOrEmpty(ackText))
      {
        // The result stays OK, and the warning text is attached only when CheckBalance returned
        // some.
        transaction.Acknowledgement = Acknowledgement (RetCodes.OK, RetCodes.Warnung, ackText);
      }

      transaction.ResponseSegments.Add (hIKAZ);
    }

    void CheckBalance (BACSegment hIKAZ, BACAccount executingAccount, out string ackText)
    {
      // currentDoc is moved to the overview page first, so the card row lookup below works from
      // any page.
      currentDoc = requestOverviewPage(currentDoc);

      // Set before any lookup, so the out value is defined even when a later step throws.
      ackText = null;

      // get actual credit card node
      HtmlNode kreditkartenNode = currentDoc.SafeSelectSingleNode ("//tr[td/div[contains(@class,'cell-label') and contains(text(),'"+executingAccount.AccountNumber+"')]]");

      // write account number
      hIKAZ [1, 1] = executingAccount.AccountNumber;

      string outCurrency = "";
      // The second cell is split into lines. The second line holds the available amount after its
      // first colon, and the third line holds the date.
      string[] ltRawValues = kreditkartenNode.SafeSelectSingleNode ("td[2]").InnerText.Split (new char[] {'\n'});

      // Takes the text after the first colon of the second line. Fewer than two lines or no colon
      // makes the indexing throw IndexOutOfRangeException.
      decimal? availLimit10 = Utilities.ParseDecimal(ltRawValues[1].Split(new char[]{':'})[1], ref outCurrency);
      // The available amount is optional, and fields 2.x stay unset when it does not parse.
      if (availLimit10 != null)
      {
        // The amount is stored without its sign, and the sign goes into the D/C flag. For example,
        // -250 gives 250 with "D", while 0 and positive values give "C".
        hIKAZ [2, 1] = Math.Abs (availLimit10.Value);
        hIKAZ [2, 2] = ((availLimit10.Value) < 0 ? ("D") : ("C"));
        hIKAZ [2, 3] = outCurrency;
      }

      // outCurrency is reused, so field 3.3 holds the currency of this parse, not the one above.
      decimal? limit10 = Utilities.ParseDecimal(kreditkartenNode.SafeSelectSingleNode ("td[3]").InnerText, ref outCurrency);

      // The limit is not null-checked, so text that fails to parse makes .Value throw
      // InvalidOperationException.
      hIKAZ [3, 1] = Math.Abs (limit10.Value);
      hIKAZ [3, 2] = ((limit10.Value) < 0 ? ("D") : ("C"));
      hIKAZ [3, 3] = outCurrency;

      // The date comes from the third line of the second cell, not from the limit cell.
      hIKAZ [3, 4] = Utilities.ParseDate (ltRawValues[2]);
    }

    protected override void ExecuteDKKKU (BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
    {
      // The variable is named hIKAZ, but the segment code is HIKKU.
      BACSegment hIKAZ = new BACSegment (SegCodes.HIKKU, 1);

      GetMovements (hIKAZ, executingAccount, transaction, startDate, endDate);

      hIKAZ.Verify();

      transaction.ResponseSegments.Add (hIKAZ);
    }

    protected HtmlDocument requestOverviewPage(HtmlDocument document)
    {
      // The page is returned unchanged when the card overview view is already present, so repeated
      // calls cost no request.
      if (document.DocumentNode.SelectSingleNode("//div[@id='meine-kartenView']") == null) {
        // Follows the anchor that is the grandparent of the overview icon inside the cards
        // container.
        return tryRedirect(Load(document.SafeSelectSingleNode("//div[@id='meineKartenContainer']//span[@class='icon_uebersicht']/parent::*/parent::a[@href]")));
      }

      return document;
    }

    void GetMovements (BACSegment hIKAZ, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
    {
      currentDoc = requestOverviewPage(currentDoc);

      // show PDF page
      currentDoc = tryRedirect(Load(currentDoc.SafeSelectSingleNode("//a[contains(@href,'/"+executingAccount.AccountNumber+"/uebersicht.jsf')]")));

      // DateTime.MinValue means no start was given, and the range then begins one year before now.
      if (startDate == DateTime.MinValue)
      {
        startDate = DateTime.Now.AddYears(-1);
      }

      // Likewise, a missing end becomes now. The dates are passed on in this filled-in form to the
      // CSV filter.
      if (endDate == DateTime.MinValue)
      {
        endDate = DateTime.Now;
      }

      // uk: configure for CSV output, set date range
      currentDoc.SafeGetElementById ("contentForm:viewType1").SetAttributeValue ("checked", "checked").OwnerNode.SetAttributeValue("value", "pdf");
      // Both view-type radios are set: viewType1 is checked with value "pdf" and viewType2 is
      // unchecked with value "csv".
      currentDoc.SafeGetElementById ("contentForm:viewType2").SetAttributeValue ("checked", "").OwnerNode.SetAttributeValue("value", "csv");

      // The site expects dates as dd.MM.yyyy; for example, 5 March 2024 is written as
      // "05.03.2024".
      currentDoc.SafeGetElementById("contentForm:dateListInput:fromDate").SetAttributeValue("value", startDate.ToString("dd.MM.yyyy"));
      currentDoc.SafeGetElementById("contentForm:dateListInput:toDate").SetAttributeValue("value", endDate.ToString("dd.MM.yyyy"));

      // Selects "both" for the toggle and "all" invoice types, so the result page covers every
      // movement in the range.
      currentDoc.SafeSelectSingleNode ("//*[@id='contentForm:dateListInput:toggleDis']").SetAttributeValue ("checked", "checked").OwnerNode.SetAttributeValue ("value", "both");
      currentDoc.SafeSelectSingleNode ("//*[@id='contentForm:dateListInput:cardOrAccountInvoiceType:0']").SetAttributeValue ("checked", "checked").OwnerNode.SetAttributeValue ("value", "all");

      // Posts the whole current page, the form edited above, and reloads the result through
      // tryRedirect.
      currentDoc = tryRedirect (Post (currentDoc));

      if (currentDoc.Text.Contains ("Keine Ergebnisse für obige Auswahl"))
      {
        // Error code "0590" is used both for this empty-result page and when the CSV yields no
        // rows.
        throw new KeyValueException ("0590", "Keine Bewegungsdaten für diesen Zeitraum gefunden.");
      }

      // Field 1.2 gets the user id, not the bank code.
      hIKAZ [1, 1] = executingAccount.AccountNumber;
      hIKAZ [1, 2] = contact.UserID;

      // The footer of the result page holds the closing balance, with its date in the text and its
      // amount in the inner span.
      HtmlNode saldoNode = currentDoc.SafeSelectSingleNode("//div[@id='contentContainer']//div[contains(@class,'block-footer')]//div[@class='column-right']//div");

      // saldo from parser
      hIKAZ [4, 3] = Utilities.ParseDate(saldoNode.InnerText);

      string outCurrency = null;
      // A balance that fails to parse makes the .Value reads below throw
      // InvalidOperationException.
      decimal? balance = Utilities.ParseDecimal (saldoNode.SafeSelectSingleNode("span").InnerText, ref outCurrency);

      hIKAZ [4, 1] = Math.Abs (balance.Value);
      hIKAZ [4, 2] = ((balance.Value) < 0 ? ("D") : ("C"));
      hIKAZ [4, 4] = outCurrency;

      List<CreditCardMovement> allMovements = new List<CreditCardMovement> ();

      // get normal movements
      GetCsvMovements (allMovements, executingAccount, startDate, endDate, currentDoc);
      // No movement in range, whether from an empty CSV or from date filtering, aborts the request
      // rather than returning an empty segment.
      if (allMovements.Count < 1)
      {
        throw new KeyValueException ("0590", "Keine Bewegungsdaten für diesen Zeitraum gefunden.");
      }

      // re-sort and flag pending (= non present) movements
      AddMovementsToHIKAZ (hIKAZ, allMovements, startDate, endDate);
    }

    /// <summary>
    /// The currentDoc parameter hides the field of the same name, so the CSV link is looked up in
    /// the result page passed in.
    /// </summary>
    void GetCsvMovements (List<CreditCardMovement> movements, BACAccount executingAccount, DateTime startDate, DateTime endDate, HtmlDocument currentDoc)
    {
      //show and prepare CSV download link
      string csvDocumentContent = null;

      // Uk: catch csv 
      HtmlWeb.PostResponseHandler postResponseHandler = (request, response, trace_buffer) =>
      {
        // The handler runs on each response that arrives while it is subscribed. It writes the
        // content type and the body to the trace, and the last body seen is kept as the CSV.
        HtmlAgilityPackExtensions.CryptoTrace.AppendNameValueCrLf (trace_buffer, "Content-Type", response.ContentType, false);
        csvDocumentContent = response.GetContent (null);
        // A response without content throws from inside the handler, which aborts the CSV
        // download.
        if (csvDocumentContent == null)
        {
          throw new KeyValueException (message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage (BACErrorTexts.ErrorMsgWrongCSVFormat), BACErrorTexts.GetErrorMessage (BACErrorTexts.ErrorMsgUnknownError));
        }
        HtmlAgilityPackExtensions.CryptoTrace.AppendNameValueCrLf (trace_buffer, "CsvString", csvDocumentContent, true);
      };
      // Subscribed only for the download, and removed in finally even if loading throws, so later
      // responses are not captured.
      PostResponse += postResponseHandler;
      try
      {
        // The returned page is discarded, because only the captured response body is needed.
        tryRedirect (Load (currentDoc.SafeSelectSingleNode (@"//a[contains(@href,'application/csv')]")));
      }
      finally
      {
        PostResponse -= postResponseHandler;
      }

      // now we have our movements contain within a variable one in memory CSV string.
      try
      {
        // The CSV uses semicolons, double quotes and \n line ends. It starts with 4 context lines
        // that are kept apart from the rows, and the column names come from the first line.
        CsvDocument kreditkarten = new CsvDocument();
        kreditkarten.DelimiterCharacter = ';';
        kreditkarten.QuoteCharacter = '"';
        kreditkarten.NewLineSeparator = "\n";
        kreditkarten.ContextHeaderLines = 4;
        kreditkarten.OptionColumnsInFirstLine = true;
        kreditkarten.Load (csvDocumentContent);

        // Only the first context line is checked. The account test applies only when it has
        // exactly two cells and the first starts with that label.
        ArrayList infoKopf = (ArrayList)kreditkarten.ContextHeader[0];
        // csv always uses the partial number (even if a full ATM number is selected)
        if (infoKopf.Count == 2 && ((string)infoKopf[0]).StartsWith ("Umsüsse von Karte") && !((string)infoKopf[1]).Contains (executingAccount.AccountNumber))
        {
          // Guards against a CSV belonging to another card: the second cell must contain the
          // executing account number.
          throw new KeyValueException(message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgWrongCSVFormat), "Kontonummer ist nicht gleich: '" + infoKopf[1] + "'");
        }

        // An empty CSV leaves the list empty, and GetMovements then reports no movements.
        if (kreditkarten.Rows.Count == 0)
        {
          return;
        }

        CreateMovementsCSV (executingAccount, kreditkarten, movements, startDate, endDate);
      }
      catch (ArgumentException ex)
      {
        // Any ArgumentException raised while loading or reading the CSV is rethrown as a
        // wrong-CSV-format error that wraps the original.
        throw new KeyValueException (message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage (BACErrorTexts.ErrorMsgWrongCSVFormat), ex);
      }
    }

    /// <summary>
    /// Public and static, so it uses only its arguments. It appends to the list given and never
    /// clears it.
    /// </summary>
    public static void CreateMovementsCSV (BACAccount executingAccount, CsvDocument csv, List<CreditCardMovement> movements, DateTime startDate, DateTime endDate)
    {
      // Columns are looked up by header name for each row, so a CSV without one of these headers
      // fails.
      foreach (ArrayList values in csv.Rows)
      {
        string bookingDateText = (string)values[csv.ColumnIndex("Umsatzdatum")];

        // The totals row has "Summenzeile" in the date column and is skipped before date parsing.
        if (bookingDateText == "Summenzeile")
        {
          continue;
        }

        // Dates are parsed strictly as dd.MM.yyyy with the invariant culture, and any other form
        // throws FormatException.
        DateTime bookingDate = DateTime.ParseExact (bookingDateText, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);

        if (bookingDate < startDate)
        {
          continue;
        }

        // An endDate of DateTime.MinValue disables the upper bound, while the lower bound always
        // applies.
        if (endDate != DateTime.MinValue && bookingDate > endDate)
        {
          continue;
        }

        CreditCardMovement movement = new CreditCardMovement();
        movement.executingAccountNumber = executingAccount.AccountNumber;
        movement.bookingDate = bookingDate;
        movement.validityDate = DateTime.ParseExact ((string) values[csv.ColumnIndex ("Rechnungsdatum")], "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);

        // The settlement amount must parse, or the whole CSV is rejected as wrongly formatted.
        decimal? amount = Utilities.ParseDecimal((string)values[csv.ColumnIndex("Abrechnungsbetrag")]);
        if (!amount.HasValue)
        {
          throw new KeyValueException(null, BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgWrongCSVFormat), "Fehler im Format des csv");
        }

        movement.amountGross = Math.Abs (amount.Value);
        // Zero counts as a credit: 0 gives "C" and -12.50 gives 12.50 with "D".
        movement.amountGrossCreditFlag = amount.Value >= 0 ? "C" : "D";
        // The settlement currency is fixed to EUR and is not read from the CSV.
        movement.currencyGross = "EUR";

        string strBetragFrg = (string) values[csv.ColumnIndex ("Fremdwährungsbetrag")];

        // Only rows with a foreign-currency amount fill the net fields, and the rest keep
        // amountNet at zero.
        if (!string.IsNullOrEmpty(strBetragFrg))
        {
          string outCurrency="";
          decimal? foreignAmount = Utilities.ParseDecimal (strBetragFrg, ref outCurrency);
          if (!foreignAmount.HasValue)
          {
            throw new KeyValueException(null, BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgWrongCSVFormat), "Fehler in der Darstellung des Betrages: " + strBetragFrg + "'");
          }
          movement.amountNet = Math.Abs(foreignAmount.Value);
          movement.currencyNet = outCurrency;
          // The foreign amount takes the settlement amount's D/C flag, and its own sign is dropped
          // by Math.Abs.
          movement.amountNetCreditFlag = movement.amountGrossCreditFlag;
        }

        movement.purpose = (string)values[csv.ColumnIndex("Beschreibung")];
        // A movement counts as booked only when that flag column equals "Umsatz", and any other
        // value marks it pending.
        movement.booked = values[csv.ColumnIndex("Belegdatenflag")].Equals("Umsatz");

        movements.Add (movement);
      }
    }

    /// <summary>
    /// Sorts the list in place, filters it again by booking date, and writes each kept movement
    /// into its own numbered field group.
    /// </summary>
    void AddMovementsToHIKAZ (BACSegment hIKAZ, List<CreditCardMovement> allMovements, DateTime startDate, DateTime endDate)
    {
      // sort movements
      allMovements.Sort (delegate(CreditCardMovement x, CreditCardMovement y)
      {
        // Sorted by validityDate, the invoice date from the CSV, not by booking date.
        return x.validityDate.CompareTo (y.validityDate);
      });

      int i = 0;

      foreach (CreditCardMovement movement in allMovements)
      {
        // A movement without a booking date takes its validity date, and that date is then used
        // for the range filter.
        if (movement.bookingDate == DateTime.MinValue)
        {
          movement.bookingDate = movement.validityDate;
        }

        if (movement.bookingDate < startDate)
        {
          continue;
        }

        if (endDate != DateTime.MinValue && movement.bookingDate > endDate)
        {
          continue;
        }

        // i grows only for kept movements, so the groups are numbered 1, 2, 3 … without gaps, in
        // sorted order.
        var transactionSegmentKey = "StatementOfAccountRecordTransactionFieldGroup" + (++i);

        hIKAZ [transactionSegmentKey, 1] = movement.executingAccountNumber;
        hIKAZ [transactionSegmentKey, 3] = movement.validityDate;
        hIKAZ [transactionSegmentKey, 4] = movement.bookingDate;
        
        // A zero amountNet means no foreign amount, and fields 6 to 8 are then left unset.
        if ( movement.amountNet != decimal.Zero )
        {
          hIKAZ [transactionSegmentKey, 6] = movement.amountNet;
          hIKAZ [transactionSegmentKey, 7] = movement.currencyNet;
          hIKAZ [transactionSegmentKey, 8] = movement.amountNetCreditFlag;
        }
        
        hIKAZ [transactionSegmentKey, 9] = movement.amountGross;
        hIKAZ [transactionSegmentKey, 10] = movement.currencyGross;
        hIKAZ [transactionSegmentKey, 11] = movement.amountGrossCreditFlag;
        
        // The purpose is converted and wrapped at 80 characters. Fields 12 to 15 take the first
        // four lines, and any further lines are dropped.
        var lines = Utilities.WrapText(movement.purpose.ConvertStringToHBCI (true), 80);

        // Missing lines are written as empty strings. For example, if two lines come back, fields
        // 14 and 15 are "".
        if (lines.Length >0)
        {
          hIKAZ[transactionSegmentKey, 12] = lines[0];
        }
        else
        {
          hIKAZ [transactionSegmentKey, 12] = "";
        }

        if (lines.Length >1)
        {
          hIKAZ[transactionSegmentKey, 13] = lines[1];
        }
        else
        {
          hIKAZ [transactionSegmentKey, 13] = "";
        }

        if (lines.Length >2)
        {
          hIKAZ[transactionSegmentKey, 14] = lines[2];
        }
        else
        {
          hIKAZ [transactionSegmentKey, 14] = "";
        }

        if (lines.Length >3)
        {
          hIKAZ[transactionSegmentKey, 15] = lines[3];
        }
        else
        {
          hIKAZ [transactionSegmentKey, 15] = "";
        }

        // Field 16 holds the booked flag, where true means "Umsatz" and false means pending.
        hIKAZ [transactionSegmentKey, 16] = movement.booked;
      }
    }

    protected override void Logout(object sender)
    {
      HtmlNode logoutNode = currentDoc.DocumentNode.SelectSingleNode ("//a[@id='mainNavigationLogoutLink']");
      // Without a logout link nothing is requested and currentDoc stays as it is.
      if (logoutNode != null)
      {
        currentDoc = Load (logoutNode);
      }
    }

    /// <summary>
    /// Clears interstitial pages in a fixed order. A logout-button page comes first, then a
    /// close-page message, then error checks that throw, then the forward form, and finally a last
    /// generic-container check.
    /// </summary>
    HtmlDocument tryRedirect (HtmlDocument document)
    {
      HtmlNode loginLink = document.DocumentNode.SelectSingleNode ("//a[@class='form-link submit']");
      // Both interstitial clicks load the page behind the button found, not the link or container
      // itself.
      if (loginLink != null && loginLink.SelectSingleNode("//input[@id='logoutButton']") != null)
      {
        // change the DOM
        document = Load (loginLink.SafeSelectSingleNode ("//input[@id='logoutButton']"));
      }

      HtmlNode xMessage = document.DocumentNode.SelectSingleNode ("//div[@class='generic-container']");
      if (xMessage != null && xMessage.SelectSingleNode ("//input[@id='closePageButton']") != null)
      {
        // change the DOM
        document = Load (xMessage.SafeSelectSingleNode ("//input[@id='closePageButton']"));
      }

      // Any content block with a headline, other than the login errors checked by the caller, is reported as this error.
      HtmlNode errorHeaderNode = document.DocumentNode.SelectSingleNode ("//div[@class='block-content'][./div[@class='content-headline']][not(contains(./div[@class='content-headline']/text(),'login fehlgeschlagen')) and not(contains(./div[@class='content-headline']/text(),'Onlinezugang nicht freigegeben'))]");
      // Any other headline block is reported with the too-few-TANs error text, whatever its
      // headline says.
      if (errorHeaderNode != null)
      {
        throw new KeyValueException(message.GetBankingErrorCode(), BACErrorTexts.GetErrorMessage(BACErrorTexts.ErrorMsgTooFewTANsAvailable));
      }

      // A div with id "content" whose decoded, trimmed text is not empty always ends the request
      // with that text as the message.
      HtmlNode contentNode = document.DocumentNode.SelectSingleNode ("//div[@id='content']");
      if (contentNode != null)
      {
        string innerText = Tools.HtmlDecode (contentNode.InnerText).Trim();
        if (innerText.Length > 0)
        {
          int index = innerText.IndexOf ("(Registrierungs-ID");
          // Cuts the message before the registration id; "Fehler (Registrierungs-ID …)" becomes
          // "Fehler ". At index 0 nothing is cut, so the text is kept whole.
          if (index > 0)
          {
            innerText = innerText.Substring(0, index);
          }
          throw new KeyValueException(message.GetBankingErrorCode(), innerText);
        }
      }

      HtmlNode forwardNode = document.DocumentNode.SelectSingleNode ("//*[@id='anton']");
      if (forwardNode != null)
      {
        // Posts the form found by the "anton" id with an empty second argument, and the page
        // returned replaces the document.
        document = Post(forwardNode, "");
      }

      // A generic container still present after the steps above is thrown with its decoded text as
      // the message.
      if (document.DocumentNode.SelectSingleNode("//div[@class='generic-container']") != null)
      {
        throw new KeyValueException(message.GetBankingErrorCode(), Tools.HtmlDecode (document.DocumentNode.SelectSingleNode("//div[@class='generic-container']").InnerText));
      }

      // Returns the last page loaded, which callers assign back to currentDoc.
      return document;
    }
  }
}
