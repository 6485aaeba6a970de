/*
 * Turns a bank CSV export into SWIFT statement lines and drives the online banking web forms for
 * SEPA transfers. ParseStatementLines checks each row against the requested account and maps its
 * dates, purpose, amount and booking text to a statement line with a transaction code. It then may
 * keep only a trailing run of consistently dated lines before sorting. ExecuteHKSPA answers an
 * account list request, while ExecuteHKCCS and ExecuteHKCSE both hand off to ExecuteSepaTransfer.
 * That method posts form after form, each page replacing the shared currentDoc, checks some pages
 * with CheckForErrors, and ends by creating a TAN secret for the transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using Errors;
using System.Collections;

using KeyValueException = ErrorDetails.DetailedException;
namespace VELSAFEN.Web.Scraper {
  public partial class CommerzbankScraper : BACWebScraper {

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    private IEnumerable<BACSwiftStatementLine> ParseStatementLines(
      CsvDocument csv,
      BACAccount account,
      BACSwiftStatement statement
    ) {
      var lines = new List<BACSwiftStatementLine>();

      // Both switches are on only when the configured text is exactly "true"; any other value,
      // including "True", leaves them off.
      var filterDuplicates = "true".Equals(BACConfig.CommerzbankScraperFilterDuplicateTransactions);
      var logDuplicates = "true".Equals(BACConfig.CommerzbankScraperLogDuplicateTransactions);
      // Date order is tracked only when the result is needed, either to filter lines or to log
      // them.
      var checkOrder = filterDuplicates || logDuplicates;
      var outOfOrder = false;
      // Starting at DateTime.MaxValue means the first dated row is compared against the largest
      // possible date.
      var lastEntryDate = DateTime.MaxValue;

      var log = new StringBuilder();
      log.Append("zulaessigeBatchIdentifikatoren");

      // Row 0 is skipped because it holds the column headers.
      for(var row = 1; row < csv.RowsCount; row++) {
        // check, if account number of transaction matches account number of statement
        // and of requested account
        var accountNumber = csv[row, "Kontonummer"];
        // Short account numbers are left-padded with zeros so they compare equal to the stored
        // ten-digit form, e.g. "12345" becomes "0000012345".
        if(accountNumber.Length < 10) {
          accountNumber = accountNumber.PadLeft(10, '0');
        }
        if(!String.IsNullOrEmpty(accountNumber) && !account.AccountNumber.Equals(accountNumber)) {
          // A footer row starting with "Letzte Aktualisierung:" ends the data; any other
          // mismatching row aborts the whole parse.
          if(csv[row, 0].StartsWith("Letzte Aktualisierung:")) {
            break;
          } else {
            throw new KeyValueException("Unexpected account " + accountNumber + " found in line " + row + ".");
          }
        }
        var bankCode = csv[row, "BLZ"];
        if(!String.IsNullOrEmpty(bankCode) && !account.BankCode.Equals(bankCode)) {
          throw new KeyValueException("Unexpected bank code " + bankCode + " found in line " + row + ".");
        }
        var iban = csv[row, "IBAN"];
        if(!String.IsNullOrEmpty(iban) && !account.IBAN.Equals(iban)) {
          throw new KeyValueException("Unexpected IBAN " + iban + " found in line " + row + ".");
        }

        var line = new BACSwiftStatementLine(statement);
        var entryDateText = csv[row, "Buchungstag"];
        var entryDate = Utilities.ParseDate(entryDateText);
        // Rows whose booking day does not parse produce no statement line and are skipped
        // silently.
        if(entryDate.HasValue) {
          line.EntryDate = entryDate.Value;

          if(checkOrder) {
            // The flag stays raised once any row's entry date is earlier than the date of the row
            // before it.
            outOfOrder |= 0 > line.EntryDate.CompareTo(lastEntryDate);
            lastEntryDate = line.EntryDate;
          }

          var valueDateText = csv[row, "Valutadatum"];
          // A missing value date falls back to the booking day text.
          if(String.IsNullOrEmpty(valueDateText)) {
            valueDateText = csv[row, "Buchungstag"];
          }
          if(!String.IsNullOrEmpty(valueDateText)) {
            var valueDate = Utilities.ParseDate(valueDateText);
            if(valueDate.HasValue) {
              line.ValidityDate = valueDate.Value;
            } else {
              // The unparseable text is read as DD.MM.YYYY and rearranged into YYYYMMDD; Substring
              // throws if the text is shorter than ten characters.
              var realValueDate = String.Concat(valueDateText.Substring(6, 4), valueDateText.Substring(3, 2), valueDateText.Substring(0, 2));
              line.RealValidityDate = realValueDate;
            }
          }

          var purpose = csv[row, "Verwendungszweck"];
          // The booking text serves as purpose when the purpose column is empty.
          if(String.IsNullOrEmpty(purpose)) {
            purpose = csv[row, "Buchungstext"];
          }

          foreach(var purposeLine in Utilities.WrapPurpose(Utilities.ReplaceUmlauts(purpose))) {
            line.PurposeLines.Add(purposeLine);
          }

          if(line.PurposeLines.Count == 0) {
            line.BusinessTransactionCode = 999;
          }

          var amountText = csv[row, "Betrag"];
          var amount = Utilities.ParseDecimal(amountText);
          if(!amount.HasValue) {
            throw new KeyValueException("Unexpected amount " + amountText + " found in line " + row + ".");
          }
          line.Amount = amount.Value;

          // Umlauts are replaced before truncating to 27 characters, so the lookup below sees the
          // replaced, shortened text in upper case.
          line.BusinessTransactionText = Utilities.Trunc(Utilities.ReplaceUmlauts(csv[row, "Buchungstext"]), 27);

          var transactionText = line.BusinessTransactionText.ToUpper();
          // Known types from the transactionTypes table take precedence; the switch only covers
          // texts not found there.
          if(transactionTypes.TryGetValue(transactionText, out var knownType))
          {
            line.BusinessTransactionCode = knownType.TransactionCode;
            line.TransactionType = knownType.SessionValue;
          } else
          {
            switch(transactionText)
            {
              case "LOHN, GEHALT, RENTE":
                line.BusinessTransactionCode = 20;
                line.TransactionType = "MSC";
                break;
              case "LASTSCHRIFT EINZUG":
                // Positive amounts get 82 and zero or negative amounts get 83.
                line.BusinessTransactionCode = line.Amount > 0 ? 82 : 83;
                line.TransactionType = "FDM";
                break;
              case "VERFUEGUNG/UEBERWEISUNG":
                line.BusinessTransactionCode = 51;
                line.TransactionType = "MSC";
                break;
              case "FESTZINS-GUTSCHRIFT":
                line.BusinessTransactionCode = 814;
                line.TransactionType = "SAV";
                break;
              case "ATM-GELDAUTOMAT":
                line.BusinessTransactionCode = 70;
                line.TransactionType = "CAW";
                break;
              case "GEBUEHRENABSCHLUSS":
                line.BusinessTransactionCode = 835;
                line.TransactionType = "FDM";
                break;
              case "KFN 10018":
                line.BusinessTransactionCode = 8;
                line.TransactionType = "DDT";
                break;
              default:
                // Unrecognised texts are coded by sign: positive amounts get 51, zero or negative
                // get 20.
                line.BusinessTransactionCode = line.Amount > 0 ? 51 : 20;
                line.TransactionType = "FDM";
                break;
            }
          }
          line.CustomerReference = "NONREF";

          lines.Add(line);

          if(logDuplicates) {
            // row - 1 numbers the logged entries from zero, matching their position in lines.
            log.Append("\n").Append(row - 1).Append(" ").Append(entryDateText).Append(" ").Append(valueDateText).Append(" ").Append(amount.Value);
          }
        }
      }

      if(logDuplicates) {
        CryptoTrace.Write(Ticket, log, BACMonitorTraceLevel.NORMAL);
      }

      if(checkOrder && outOfOrder) {
        var filteredLines = new List<BACSwiftStatementLine>();
        lastEntryDate = DateTime.MinValue;
        var skippedIndex = 0;
        // Walks backwards from the last line and stops at the first line dated earlier than the
        // one after it. For lines dated on days 3, 2, 1, 3, 2, it keeps the lines dated 2 and 3
        // from the end, stops at index 2, and sets skippedIndex to 2.
        for(var index = lines.Count - 1; index >= 0; index--) {
          var current = lines[index];
          if(0 > current.EntryDate.CompareTo(lastEntryDate)) {
            skippedIndex = index;
            break;
          }
          lastEntryDate = current.EntryDate;
          filteredLines.Add(current);
        }
        if(logDuplicates && Ticket != null) {
          Ticket.Trace(BACMonitorTraceLevel.NORMAL, "Transformed " + lines.Count + " lines into " + skippedIndex + " lines by skipping line " + (lines.Count - 1) + ".");
        }

        if(filterDuplicates) {
          Ticket.Trace(BACMonitorTraceLevel.NORMAL, "Use filtered line list.");
          // Only when filtering is enabled does the kept tail replace the full list; otherwise it
          // is only logged.
          lines = filteredLines;
        }
      }

      // The final order is whatever StatementLineComparer defines, so the reversed order of the
      // filtered list does not reach the caller.
      lines.Sort(new StatementLineComparer());

      return lines;
    }

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    protected override void ExecuteHKSPA(BACSegment bpdSegment, BACTransaction transaction) {
      // With no accounts no HISPA segment is added to the response.
      if(accounts.Count == 0) {
        return;
      }
      var segment = new BACSegment("HISPA", 1);
      var index = 0;
      // Accounts are numbered from KTV1 upwards in enumeration order, each entry carrying the same
      // seven fields.
      foreach(var account in accounts) {
        index++;
        segment["KTV" + index, "KTV"] = "N";
        segment["KTV" + index, "bic"] = account.BIC;
        segment["KTV" + index, "iban"] = account.IBAN;
        segment["KTV" + index, "kontonummer"] = account.AccountNumber;
        segment["KTV" + index, "unterkontomerkmal"] = account.SubAccountNumber;
        segment["KTV" + index, "unterkontobereich"] = "KTO";
        segment["KTV" + index, "blz"] = account.BankCode;
      }
      transaction.ResponseSegments.Add(segment);
    }

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    protected override void ExecuteHKCCS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage) {
      ExecuteSepaTransfer(bpdSegment, executingAccount, transaction, sepaMessage);
    }

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    protected override void ExecuteHKCSE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage) {
      // Shares the transfer flow with HKCCS; inside it, only the execution date step depends on
      // the HKCSE order type.
      ExecuteSepaTransfer(bpdSegment, executingAccount, transaction, sepaMessage);
    }

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    private void CheckForErrors(HtmlDocument document) {
      // Raise error message if present
      var errorNode = document.DocumentNode.SelectSingleNode("//*[@id=\"Mainframe\"]/table/tr/td/div[4]");
      if(errorNode != null) {
        var message = Tools.HtmlDecode(errorNode.InnerText).Trim();
        if(!String.IsNullOrEmpty(message)) {
          // This progress notice is removed so it is not reported on its own. A message that
          // becomes empty after removal raises no error.
          message = message.Replace("Information wird bearbeitet.", "").Trim();
          if(!String.IsNullOrEmpty(message)) {
            throw new KeyValueException("KundenOnline error: ", message);
          }
        }
      }
    }

    [MethodImpl(
      MethodImplOptions.NoInlining
    )]
    private void ExecuteSepaTransfer(
      BACSegment bpdSegment,
      BACAccount executingAccount,
      BACTransaction transaction,
      BACSepaMessage sepaMessage
    ) {
      var isCashOnline = executingAccount.AcctName.Equals("Cash Online");

      // Selecting the executing account by IBAN and currency must come first, because the menu
      // search below reads the page this post returns.
      var request = new HtmlWebScraper.UrlEncodedFormFields(currentDoc.Encoding);
      request["viewId"] = PeriodSelector;
      request["sAction"] = "clicked";
      request["KONTONR"] = executingAccount.IBAN;
      request["WAEHRUNG"] = executingAccount.Currency;

      currentDoc = Post(request, BaseUri);
      CheckForErrors(currentDoc);

      var navigator = new FormNavigator(this, currentDoc, BaseUri, true);

      // Transfer: "Zahlungsverkehr" -> "Ueberweisung"
      var order = sepaMessage.Orders[0];

      string menuId = null;
      foreach(var menuNode in currentDoc.DocumentNode.SelectNodes("//div[@class=\"co_quickbar_inner co_quickbar_suspended\"]")) {
        // Spaces are removed from the menu text so an IBAN shown in groups still matches the
        // unspaced account IBAN.
        if(menuNode.InnerText.Replace(" ", "").Contains(executingAccount.IBAN)) {
          menuId = menuNode.ParentNode.GetAttributeValue("id", "");
          break;
        }
      }

      if(String.IsNullOrEmpty(menuId)) {
        throw new KeyValueException("KundenOnline error: ", "Menu item for transfer creation not found.");
      }

      // Only the first order of the SEPA message is entered; navigation uses the id of the parent
      // of the matched menu node.
      currentDoc = navigator.Navigate(menuId, "Ueberweisung");

      // Next: "Zahlungsverkehr" -> "Ueberweisung" -> "Eingabeinformation"
      currentDoc = Load(new Uri(LastResponseUri, "Ueberweisungen.html").AbsoluteUri);

      navigator = new FormNavigator(this, currentDoc, BaseUri, true);

      // Is transfer to own account?
      if(currentDoc.DocumentNode.SelectSingleNode("//span[@class=\"frm_input_label\"]") == null
        && currentDoc.DocumentNode.SelectSingleNode("//select[@class=\"frm_input\"]") != null) {

        // Selected target account must be the personal account
        if(!ibanPattern.Match(HtmlWebScraper.SafeSelectSingleNode(
          currentDoc.DocumentNode,
          "//select[@class=\"frm_input\"]/option[@selected]"
        ).InnerText).Groups[1].Value.Replace(" ", "").Equals(order.ToAccount.IBAN)) {
          throw new KeyValueException("KundenOnline error: ", "Can not find option for personal account.");
        }
      } else {
        // Set receiver name and account
        currentDoc = navigator.Post(
          "Frm_Zahlungsdaten",
          "Sicherheitsverfahren",
          PeriodSelector,
          "E_Empfaenger",
          order.ToAccount.NameEins
        );
        currentDoc = navigator.Post(
          "Frm_Zahlungsdaten",
          "Sicherheitsverfahren",
          PeriodSelector,
          "E_EmpfaengerKtoIBAN",
          order.ToAccount.IBAN
        );
      }
      // Set amount
      currentDoc = navigator.Post(
        "Frm_Zahlungsdaten",
        "Sicherheitsverfahren",
        PeriodSelector,
        "E_Betrag",
        order.Amount.ToString(HtmlWebScraper.culture) + " EUR"
      );
      // Set description
      currentDoc = navigator.Post(
        "Frm_Zahlungsdaten",
        "Sicherheitsverfahren",
        PeriodSelector,
        "E_Verwendungszweck",
        order.Purpose
      );

      // Set date, if present
      if(transaction.OrderSegment.Type == "HKCSE") {
        // The execution date is posted as ddMMyyyy, e.g. day 5 of month 3 becomes 05 and 03
        // followed by the four-digit year.
        currentDoc = navigator.Post(
          "Frm_Zahlungsdaten",
          "E_Datum",
          PeriodSelector,
          "E_Datum",
          sepaMessage.ExecutionDate.ToString("ddMMyyyy")
        );
      }

      currentDoc = navigator.Navigate("Zahlungsverkehr", "Ueberweisung");

      // The TAN request link is read from the navigator's response; without it the page's message
      // is reported instead.
      var tanLinkNode = navigator.ResponseXml.SelectSingleNode("//span[@class=\"frm_input_label\"]");
      if(tanLinkNode == null) {
        // Two message containers are tried in turn before falling back to "Unknown error.".
        var messageNode = currentDoc.DocumentNode.SelectSingleNode("//div[@class=\"kill_format\"]");
        String message;
        if(messageNode == null) {
          messageNode = currentDoc.DocumentNode.SelectSingleNode("//div[@class=\"transaction\"]");
          if(messageNode == null) {
            message = "Unknown error.";
          } else {
            message = Utilities.HtmlDecode(messageNode.InnerText.Trim());
          }
        } else {
          message = Utilities.HtmlDecode(messageNode.InnerText.Trim());
        }
        throw new KeyValueException("KundenOnline error: ", message);
      }
      // Parse TAN request link
      var tanUri = new Uri(new Uri(BaseUri), tanLinkNode.InnerText);
      currentDoc = Load(tanUri.AbsoluteUri);
      CheckForErrors(currentDoc);

      // 2 step transaction without challenge response means that all transaction
      // data has to be filled before a transaction number is generated, in the
      // second step this number is submitted.
      // In case of PhotoTAN the flow is different!
      var isPhotoTan = false;
      // The contact entry under this key switches to the photoTAN flow only when it equals "true".
      if(contact["кфыдук"] == "true") {
        isPhotoTan = true;
      }
      var tanSecret = CreateTanSecret(transaction, isPhotoTan);
      // For photoTAN the TAN secret is still created, but the two-step transaction is not finished
      // here.
      if(!isPhotoTan) {
        FinishTwoStepTransaction(
          transaction.Message,
          tanSecret
        );
      }
    }

  }
}
