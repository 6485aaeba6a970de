/*
 * Account statement query: CreateBacSegment builds an HKKAZ-style segment from the bank's HIKAZS
 * parameter segment, using the request's date range. ProcessResultMessage gathers statements from
 * every answer segment. Each one is either MT940 data or, for card answers without it, a single
 * statement built from the booked balance and the numbered booking groups. It then writes the
 * opening balance of the first statement, the closing balance of the last, one TRANSACTION per
 * statement line (booked lines first, then unbooked ones when m_bIncludeUnbooked is set) and
 * finally the status. The base class's shared code table names any line that carries no text.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

using VELSAFEN.Net;
using VELSAFEN.Net.Swift;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    #region // +class ExecutionSegmentTurnover
    public sealed partial class ExecutionSegmentTurnover : ExecutionSegment
    {
        #region // Fields: declaration //
        /// <summary>
        /// Set only by the constructors: false from the one-argument constructor, and as passed
        /// from the other. When false, the unbooked part of the answer is ignored.
        /// </summary>
        private Boolean m_bIncludeUnbooked;
        #endregion

        #region // +<<ctor>> ExecutionSegmentTurnover
        public ExecutionSegmentTurnover(XmlDocument xmlRequest, Boolean bIncludeUnbooked) : base(xmlRequest)
        {
            m_bIncludeUnbooked = bIncludeUnbooked;
        }
        public ExecutionSegmentTurnover(XmlDocument xmlRequest) : base(xmlRequest)
        {
            m_bIncludeUnbooked = false;
        }
        #endregion

        #region // +GetResponseTypeAttr()
        public override sealed string GetResponseTypeAttr()
        {
            return "TRANSACTION_LIST";
        }
        #endregion

        #region // +CreateBacSegment()
        public override sealed BACSegment CreateBacSegment(BACContact bacContact)
        {
            BACSegment resultBacSegment = null;

            // get sender BAC account
            BACAccount senderBacAccount = FindSenderBacAccount(bacContact, @"//TRANSACTION");

            // create HKKAZ_? segment based upon HIKAZS version
            resultBacSegment = CreateEmptyBacSegment(senderBacAccount, "HIKAZS");
            // Without a matching HIKAZS parameter segment the method returns null and no dates are
            // read.
            if (null != resultBacSegment) {
                resultBacSegment.InsertOrderingAccount(senderBacAccount);
                resultBacSegment["AlleKonten1", "1"] = false;

                // extract DATEFROM & DATETO
                DateTime DATEFROM = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, @"//TRANSACTION/FROM/DATE", DateTime.MinValue);
                // DatumVon1 is always set, to DateTime.MinValue when the request has no FROM date;
                // DatumBis1 is set only when a TO date is given.
                resultBacSegment["DatumVon1", "1"] = DATEFROM;
                DateTime DATETO = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, @"//TRANSACTION/TO/DATE", DateTime.MinValue);
                if (DATETO != DateTime.MinValue) {
                    resultBacSegment["DatumBis1", "1"] = DATETO;
                }
            }
            return resultBacSegment;
        }

        #endregion

        #region // +ProcessResultMessage()
        /// <summary>
        /// Writes the statements of the answer (HIKAZ, MT940 booked and, if wanted, unbooked): the opening balance of
        /// the first, the closing balance of the last, and one TRANSACTION per statement line.
        /// </summary>
        public override sealed void ProcessResultMessage(BACMessage bacMessage)
        {
            // The template is loaded before anything is written, replacing the placeholder result.
            XmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_TURNOVER_DATA);
            List<BACSwiftStatement> booked = new List<BACSwiftStatement>();
            List<BACSwiftStatement> unbooked = new List<BACSwiftStatement>();
            // The TO date is read again here because ReadCardStatement needs it to end a card
            // statement at the requested day.
            DateTime DATETO = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, @"//TRANSACTION/TO/DATE", DateTime.MinValue);
            foreach (BACSegment segment in FindResponseSegments(bacMessage, null)) {
                // Booked data comes from GebuchteUmsaetze1 when present; otherwise the segment is
                // read as a card answer, and when that also gives null, ReadStatements adds
                // nothing.
                booked.AddRange(ReadStatements(segment["GebuchteUmsaetze1", "1"] ?? ReadCardStatement(segment, DATETO)));
                if (m_bIncludeUnbooked) {
                    unbooked.AddRange(ReadStatements(segment["NichtGebuchteUmsaetze1", "1"]));
                }
            }
            // With no booked statements, the template's balance elements are left untouched, while
            // unbooked lines are still written.
            if (booked.Count > 0) {
                BACSwiftStatement first = booked[0];
                BACSwiftStatement last = booked[booked.Count - 1];
                // Missing currency codes fall back to EUR; the opening balance comes from the
                // first statement and the closing balance from the last, in answer order.
                XmlDataHelper.SetNodeAmount(XmlResult.DocumentElement, @"OPENING_BALANCE/VALUE", first.OpeningBalanceAmount, first.OpeningBalanceCurrencyCode ?? "EUR");
                XmlDataHelper.SetNodeDate(XmlResult.DocumentElement, @"OPENING_BALANCE/DATE", first.OpeningBalanceDate);
                XmlDataHelper.SetNodeAmount(XmlResult.DocumentElement, @"CLOSING_BALANCE/VALUE", last.ClosingBalanceAmount, last.ClosingBalanceCurrencyCode ?? "EUR");
                XmlDataHelper.SetNodeDate(XmlResult.DocumentElement, @"CLOSING_BALANCE/DATE", last.ClosingBalanceDate);
            }
            // Booked lines are written before unbooked ones, each group in statement order.
            foreach (BACSwiftStatement statement in booked) {
                foreach (BACSwiftStatementLine line in statement.StatementLines) {
                    AddTransaction(line, false);
                }
            }
            foreach (BACSwiftStatement statement in unbooked) {
                foreach (BACSwiftStatementLine line in statement.StatementLines) {
                    AddTransaction(line, true);
                }
            }
            // The status is appended last, after all TRANSACTION elements.
            AppendResultStatus(bacMessage);
        }

        /// <summary>
        /// A statement element holds the statement itself (answer of this process) or its MT940 text.
        /// </summary>
        private static IEnumerable<BACSwiftStatement> ReadStatements(object value)
        {
            // A statement object passes through as a single item. A byte array is decoded with the
            // segment wire encoding and parsed, which can give several statements. Null and any
            // other value give none.
            if (value is BACSwiftStatement) {
                return new BACSwiftStatement[] { (BACSwiftStatement)value };
            }
            if (value is byte[]) {
                return BACSwiftStatement.Parse(BACSegment.WireEncoding.GetString((byte[])value));
            }
            return new BACSwiftStatement[0];
        }

        /// <summary>
        /// A card's answer holds no MT940 text but its balance (GebuchterSaldo1) and a group per booking (Umsatz1, 2...):
        /// read as a statement that closes with the balance; null if the segment holds no balance. A period that ends
        /// (<paramref name="to"/>) before the balance's date closes with the balance at its end: the balance after its
        /// latest booking where the bookings carry it (saldobetrag: the balance less the bookings after it).
        /// </summary>
        private static BACSwiftStatement ReadCardStatement(BACSegment segment, DateTime to)
        {
            // Without a booked balance value, the segment is not treated as a card answer.
            if (segment["GebuchterSaldo1", "Wert"] == null) {
                return null;
            }
            BACSwiftStatement statement = new BACSwiftStatement();
            statement.ClosingBalanceAmount = Signed(segment["GebuchterSaldo1", "Wert"], segment["GebuchterSaldo1", "SollHaben"]);
            statement.ClosingBalanceCurrencyCode = segment["GebuchterSaldo1", "Waehrung"] as string ?? "EUR";
            // Both dates start at the balance date, or at today when it is missing; the opening
            // date then moves back to the earliest booking.
            statement.ClosingBalanceDate = statement.OpeningBalanceDate = (segment["GebuchterSaldo1", "Datum"] as DateTime?) ?? DateTime.Today;
            statement.OpeningBalanceCurrencyCode = statement.ClosingBalanceCurrencyCode;
            // closed is true only when a TO date was given and it falls on a day before the
            // balance date.
            bool closed = to != DateTime.MinValue && to.Date < statement.ClosingBalanceDate.Date;
            DateTime? latest = null;
            decimal sum = 0m;
            // The loop stops at the first number whose Buchungsdatum is not a DateTime, so
            // bookings after a gap are not read. Example without a TO date: a balance of 1000 C
            // dated the 10th, Umsatz1 on the 9th for 50 D and Umsatz2 on the 7th for 200 C give a
            // sum of 150, a closing balance of 1000 on the 10th and an opening balance of 850
            // dated the 7th.
            for (int i = 1; segment["Umsatz" + i, "Buchungsdatum"] is DateTime; i++) {
                string group = "Umsatz" + i.ToString(CultureInfo.InvariantCulture);
                BACSwiftStatementLine line = new BACSwiftStatementLine(statement);
                line.EntryDate = (DateTime)segment[group, "Buchungsdatum"];
                line.ValidityDate = (segment[group, "Valuta"] as DateTime?) ?? line.EntryDate;
                // A missing Betrag counts as 0, and the line currency defaults to the statement's
                // currency.
                line.Amount = Signed(segment[group, "Betrag"] ?? 0m, segment[group, "SollHaben"]);
                line.CurrencyCode = segment[group, "Waehrung"] as string ?? statement.ClosingBalanceCurrencyCode;
                for (int n = 1; n <= 4; n++) {
                    // Convert.ToString gives an empty string for a missing text, so missing and
                    // blank lines are dropped after trimming.
                    string text = Convert.ToString(segment[group, "Buchungstext" + n]).Trim();
                    if (text.Length > 0) {
                        line.PurposeLines.Add(text);
                    }
                }
                statement.Add(line);
                sum += line.Amount;
                if (line.EntryDate < statement.OpeningBalanceDate) {
                    statement.OpeningBalanceDate = line.EntryDate;
                }
                // The bookings are listed latest first: of one day's, the first listed is the latest.
                if (closed && segment[group, "saldobetrag"] != null && (latest == null || line.EntryDate > latest)) {
                    // Reached only for a closed period, for a booking that carries saldobetrag and
                    // has an entry date later than any seen so far; the strict comparison keeps
                    // the first listed booking of a day. That booking's balance, signed by
                    // saldobdmk, becomes the closing amount.
                    latest = line.EntryDate;
                    statement.ClosingBalanceAmount = Signed(segment[group, "saldobetrag"], segment[group, "saldobdmk"]);
                }
            }
            if (closed) {
                // The closing date becomes the requested TO date, not the date of the booking
                // whose balance was used.
                statement.ClosingBalanceDate = to;
            }
            // Opening balance = closing balance minus the sum of all booking amounts, for example
            // 1000 - 150 = 850 in the example above.
            statement.OpeningBalanceAmount = statement.ClosingBalanceAmount - sum;
            return statement;
        }

        /// <summary>An unsigned amount with its debit/credit mark (D: debit).</summary>
        private static decimal Signed(object amount, object debitCredit)
        {
            // Example: 5 with D gives -5, and 5 with C or no mark gives 5.
            decimal value = Convert.ToDecimal(amount, CultureInfo.InvariantCulture);
            return Convert.ToString(debitCredit) == "D" ? -value : value;
        }
        #endregion

        #region // -AddTransaction()
        /// <summary>
        /// Appends one TRANSACTION element, built from the template under the result's TRANSACTIONS
        /// node, and fills it from the statement line.
        /// </summary>
        private void AddTransaction(BACSwiftStatementLine bacSwiftStatemen, bool bIsUnbooked)
        {
            // create TRANSACTION element from template
            XmlElement xmlSubElement2 = XmlDataHelper.CreateElementFromTemplate(
                XmlResult.DocumentElement.SelectSingleNode(@"//TRANSACTIONS") as XmlElement,
                @"<TRANSACTION><PEER><ACCOUNT><ACCOUNTID/><FI/><IBAN/><BIC/></ACCOUNT><NAME/></PEER><TXCODE>0</TXCODE><TYPE/><ENTRY_DATE><DATE YEAR='1970' MONTH='01' DAY='01'/></ENTRY_DATE><VALIDITY_DATE><DATE YEAR='1970' MONTH='01' DAY='01'/></VALIDITY_DATE><AMOUNT><VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE></AMOUNT><PURPOSE/></TRANSACTION>");

            // extract ACCOUNT
            XmlDataHelper.SetNodeText(xmlSubElement2, @"PEER/ACCOUNT/ACCOUNTID", bacSwiftStatemen.AccountNumber);
             XmlDataHelper.SetNodeText(xmlSubElement2, @"PEER/ACCOUNT/FI", bacSwiftStatemen.BankCode);
            // IBAN and BIC are written only for SEPA lines; otherwise the template's empty
            // elements stay.
            if (bacSwiftStatemen.ContainsSepa)
            {
              XmlDataHelper.SetNodeText(xmlSubElement2, @"PEER/ACCOUNT/IBAN", bacSwiftStatemen.IBAN);
              XmlDataHelper.SetNodeText(xmlSubElement2, @"PEER/ACCOUNT/BIC", bacSwiftStatemen.BIC);
            }

            // extract NAME
            XmlDataHelper.SetNodeText(xmlSubElement2, @"PEER/NAME", bacSwiftStatemen.Name);

            // extract TXCODE
            XmlDataHelper.SetNodeText(xmlSubElement2, @"TXCODE",
                Convert.ToString(bacSwiftStatemen.BusinessTransactionCode, CultureInfo.InvariantCulture));

            // extract TYPE (needs internal mapping)
            string strTXTKey = bacSwiftStatemen.BusinessTransactionText;
            // TYPE uses the line's own text; only when that text is empty is the code looked up in
            // the shared table, and an unknown code gives an empty TYPE. Example: code 166 with no
            // text gives SEPA-Überweisung Gutschrift.
            if (string.IsNullOrEmpty(strTXTKey)) {
                if (!_mapTxnCode2TxnType.TryGetValue(bacSwiftStatemen.BusinessTransactionCode, out strTXTKey)) {
                    strTXTKey = string.Empty;
                }
            }
            XmlDataHelper.SetNodeText(xmlSubElement2, @"TYPE", strTXTKey);

            // extract ENTRY_DATE//DATE
            if (bIsUnbooked) {
                // Unbooked lines use the value date as their entry date.
                DateTime BUCHTAG = bacSwiftStatemen.ValidityDate;
                XmlDataHelper.SetNodeDate(xmlSubElement2, @"ENTRY_DATE/DATE", BUCHTAG);
            } else {
                DateTime BUCHTAG = bacSwiftStatemen.EntryDate;
                XmlDataHelper.SetNodeDate(xmlSubElement2, @"ENTRY_DATE/DATE", BUCHTAG);
            }

            // extract VALIDITY_DATE//DATE
            DateTime VALUTA = bacSwiftStatemen.ValidityDate;
            XmlDataHelper.SetNodeDate(xmlSubElement2, @"VALIDITY_DATE/DATE", VALUTA);

            // extract AMOUNT
            decimal AMOUNT = bacSwiftStatemen.Amount;
            // The signed line amount and its currency are passed on unchanged.
            XmlDataHelper.SetNodeAmount(xmlSubElement2, @"AMOUNT/VALUE", AMOUNT, bacSwiftStatemen.CurrencyCode);

            // extract PURPOSE
            XmlElement xmlSubElement3 = xmlSubElement2.SelectSingleNode(@"PURPOSE") as XmlElement;
            // One purpose text element is created per purpose line, in order.
            foreach (string STRING in bacSwiftStatemen.PurposeLines) {
                XmlDataHelper.CreatePurposeTextElement(xmlSubElement3, STRING);
            }
        }
        #endregion

        #region // Implementation of IDisposable //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override sealed void Dispose(bool bDisposing)
        {
            // This class holds nothing of its own to release; the finally block makes sure the
            // base call runs.
            if (bDisposing) {
                // release managed resources //
                try {
                } finally {
                    base.Dispose(true);
                }
            }
            else {
                // release unmanaged resources //
                base.Dispose(false);
            }
        }
        #endregion
    }
    #endregion
}
