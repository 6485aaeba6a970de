/*
 * Turns one banking request, given as XML, into an outgoing order segment and turns the bank's
 * answer back into a response document. BuildSegmentBank or BuildSegmentCreditCard picks a
 * subclass from the request, and each instance keeps its own clone of that request. A subclass
 * builds the order segment in CreateBacSegment, usually by finding the sender account with
 * FindSenderBacAccount and then deriving an empty segment from the bank parameter segment with
 * CreateEmptyBacSegment. ProcessResultMessage then rewrites XmlResult from a template through
 * helpers such as AppendBalance, AppendResultStatus and ProcessOrderResultMessage; until then
 * XmlResult holds only an empty RESPONSE element. A static code table, filled once, is shared by
 * all subclasses.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;

using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    #region // ExecutionSegment: declaration //
    /// <summary>
    /// Disposable only to carry the Dispose(bool) pattern that the sealed subclasses override;
    /// nothing is released here.
    /// </summary>
    public abstract class ExecutionSegment : IDisposable
    {
        #region // Fields: declaration //
        // constants
        protected static Dictionary<int, string> _mapTxnCode2TxnType;

        // members
        private XmlDocument m_xmlRequest;
        /// <summary>
        /// Replaced wholesale by LoadXml in the processing methods, so anything written before a
        /// template is loaded is lost; the XmlResult property hands out this same object.
        /// </summary>
        private XmlDocument m_xmlResult;
        /// <summary>
        /// Written only through TanUsed and read when an order answer is written, so it must be set
        /// before ProcessOrderResultMessage runs.
        /// </summary>
        private Boolean     m_bTanUsed;

        /// <summary>
        /// Derived from the STATE text of a standing order request by GetStandingOrderState;
        /// sostatNone covers a missing or unknown state.
        /// </summary>
        public enum StandingOrderState
        {
            // (none), create, edit, delete
            sostatNone   = 0,
            sostatCreate = 1,
            sostatEdit   = 2,
            sostatRemove = 3,
        }
        #endregion

        #region // +<<ctor>> 
        public ExecutionSegment(XmlDocument xmlRequest)
        {
            // A null request is rejected at once, before anything is cloned.
            if (null == xmlRequest) {
                throw new ArgumentNullException("xmlRequest");
            }
            // XmlDocument.Clone makes a deep copy, so later changes to the caller's document and
            // to this one do not reach each other.
            m_xmlRequest = (XmlDocument)xmlRequest.Clone();
            m_xmlResult  = new XmlDocument();
            // Placeholder result with an empty TYPE; the processing methods replace it with a full
            // template.
            m_xmlResult.LoadXml(@"<RESPONSE TYPE=''/>");
            m_bTanUsed   = false;
        }
        #endregion

        #region // +GetResponseTypeAttr()
        // virtual
        public abstract string GetResponseTypeAttr();
        #endregion

        #region // +CreateBacSegment()
        /// <summary>
        /// Returns the outgoing segment for the request, or null where the implementations find no
        /// matching bank parameter segment.
        /// </summary>
        public abstract BACSegment CreateBacSegment(BACContact bacContact);
        #endregion

        #region // +ProcessResultMessage()
        /// <summary>
        /// Fills XmlResult from the bank's answer; the implementations here begin by loading a
        /// fresh template into XmlResult.
        /// </summary>
        public abstract void ProcessResultMessage(BACMessage bacMessage);
        #endregion

        #region // Public Members

        /// <summary>
        /// The live result document, not a copy: subclasses load templates into it and callers read
        /// the finished answer from it.
        /// </summary>
        public XmlDocument XmlResult
        {
            get { return m_xmlResult; }
        }

        /// <summary>
        /// Settable from outside; ProcessOrderResultMessage writes its current value into the
        /// result.
        /// </summary>
        public Boolean TanUsed
        {
            get { return m_bTanUsed; }
            set { m_bTanUsed = value; }
        }
        #endregion

        #region // +AppendClassicTan()
        /// <summary>
        /// Copies a non-empty TAN child of the request's root onto the contact as field TAN; with a
        /// null contact, or an empty or missing TAN, it does nothing.
        /// </summary>
        public void AppendClassicTan(BACContact bacContact)
        {
            if ((null != bacContact)) {
                // extract TAN element
                string sClassicTan = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, "TAN", "");
                if (!string.IsNullOrEmpty(sClassicTan)) {
                    // add securityMethod TAN
                    bacContact.SetField("TAN", sClassicTan);
                }
            }
        }
        #endregion

        #region // +BuildSegmentBank()  
        /// <summary>
        /// Picks the subclass from the request's root name and, for TRANSACTION, from its TYPE
        /// attribute, then TRANSACTION_KEY and TIME_PHASED. Returns null for a null request, for
        /// any other root name, and for a TRANSACTION whose TYPE and key match no branch. Example:
        /// a TRANSACTION root without TYPE, with TRANSACTION_KEY 53 and TIME_PHASED="1", gives
        /// ExecutionSegmentTimePhasedNatRemittance; the same request with TIME_PHASED missing or
        /// "0" gives ExecutionSegmentNatRemittance.
        /// </summary>
        public static ExecutionSegment BuildSegmentBank(XmlDocument xmlRequest)
        {
            string sValue = null;
            ExecutionSegment executionSegment = null;
            if (null != xmlRequest) {

                // The root element's name decides the family; a TRANSACTION root is split further
                // by its attributes and child elements.
                switch (xmlRequest.DocumentElement.Name) {
                case "TRANSACTION":
                    {
                        // fetch TYPE attribut
                        sValue = XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "@TYPE", "");
                        // Balance and turnover are built with the plain classes here; the
                        // one-argument turnover constructor leaves unbooked entries out.
                        if (sValue == "BALANCE") 
                        {
                            executionSegment = new ExecutionSegmentBalance(xmlRequest);
                        } 
                        else if (sValue == "TRANSACTION_LIST")
                        {
                            executionSegment = new ExecutionSegmentTurnover(xmlRequest);
                        }
                        else if (sValue == "STANDING_ORDERS")
                        {
                            // SUBTYPE is read only for standing order lists; any value other than
                            // exactly SEPA, including none, selects the national list.
                            sValue = XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "@SUBTYPE", "");
                            if (sValue == "SEPA") {
                                executionSegment = new ExecutionSegmentSepaStandingOrderList(xmlRequest);
                            } else {
                                executionSegment = new ExecutionSegmentNatStandingOrderList(xmlRequest);
                            }
                        }
                        else
                        {
                            // fetch TRANSACTION_KEY
                            sValue = XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "TRANSACTION_KEY", "");
                            // Keys are compared as exact strings, so a key with leading zeros or
                            // spaces matches no branch and the result stays null.
                            if ((sValue == "51") || (sValue == "53") ||
                                (sValue == "54") || (sValue == "67") || (sValue == "69")) 
                            {
                                // + nat. Überweisung
                                Boolean bIsTimePhased = (XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "@TIME_PHASED", "") == "1");
                                // TIME_PHASED counts only when its text is exactly 1.
                                if (bIsTimePhased) {
                                    executionSegment = new ExecutionSegmentTimePhasedNatRemittance(xmlRequest);
                                } else {
                                    executionSegment = new ExecutionSegmentNatRemittance(xmlRequest);
                                }
                            } 
                            else if ((sValue == "13") || (sValue == "16") || (sValue == "153") ||
                                     (sValue == "154") || (sValue == "169"))
                            {
                                // + SEPA-/Auslands-/EU-Überweisung
                                Boolean bIsTimePhased = (XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "@TIME_PHASED", "") == "1");
                                // Same TIME_PHASED rule as for the national keys.
                                if (bIsTimePhased) {
                                    executionSegment = new ExecutionSegmentTimePhasedSepaRemittance(xmlRequest);
                                } else {
                                    executionSegment = new ExecutionSegmentSepaRemittance(xmlRequest);
                                }
                            }
                        }
                    }
                    break;
                case "STANDING_ORDER":
                    {
                        // fetch TRANSACTION_KEY
                        sValue = XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "TRANSACTION_KEY", "");
                        // Under a STANDING_ORDER root, only key 1052 selects the SEPA class; every
                        // other key, including a missing one, falls to the national standing
                        // order.
                        if (sValue == "1052") {
                            // SEPA-Dauerauftrag
                            executionSegment = new ExecutionSegmentSepaStandingOrder(xmlRequest);
                        } else {
                            // + nat. Dauerauftrag
                            executionSegment = new ExecutionSegmentNatStandingOrder(xmlRequest);
                        }
                    }
                    break;
                }
            }
            // Unsupported request kinds come back as null rather than as an exception.
            return executionSegment;
        }
        #endregion

        #region // +BuildSegmentCreditCard()
        /// <summary>
        /// Card variant of BuildSegmentBank: only TRANSACTION requests of TYPE BALANCE or
        /// TRANSACTION_LIST give a segment, and anything else gives null. The card classes are used
        /// only when the contact has bank data and FindBest finds a DIKKSS entry (balance) or a
        /// DIKKUS entry (turnover) in it; otherwise the generic classes are used. Example: a
        /// TRANSACTION_LIST request for a contact whose BankData lacks DIKKUS gives
        /// ExecutionSegmentTurnover with unbooked entries included.
        /// </summary>
        public static ExecutionSegment BuildSegmentCreditCard(BACContact bacContact, XmlDocument xmlRequest)
        {
            ExecutionSegment executionSegment = null;
            // The short-circuit keeps DocumentElement from being read on a null request.
            if ((null != xmlRequest) && (xmlRequest.DocumentElement.Name == "TRANSACTION"))
            {
                // extract TYPE attribut
                string sValue = XmlDataHelper.GetNodeText(xmlRequest.DocumentElement, "@TYPE", "");
                if (sValue == "BALANCE") 
                {
                    // Each level is checked before FindBest is called: no contact, no bank data
                    // and no DIKKSS entry all fall back to the generic balance.
                    if (bacContact == null) {
                        executionSegment = new ExecutionSegmentBalance(xmlRequest);
                    } else if (bacContact.BankData == null) {
                        executionSegment = new ExecutionSegmentBalance(xmlRequest);
                    } else if (bacContact.BankData.FindBest("DIKKSS") == null) {
                        executionSegment = new ExecutionSegmentBalance(xmlRequest);
                    } else {
                        executionSegment = new ExecutionSegmentBalanceCreditCard(xmlRequest);
                    }
                } 
                else if (sValue == "TRANSACTION_LIST")
                {
                    if (bacContact == null) {
                        // Unlike the bank path, this generic turnover fallback asks for unbooked
                        // entries too.
                        executionSegment = new ExecutionSegmentTurnover(xmlRequest, true);
                    } else if (bacContact.BankData == null) {
                        executionSegment = new ExecutionSegmentTurnover(xmlRequest, true);
                    } else if (bacContact.BankData.FindBest("DIKKUS") == null) {
                        executionSegment = new ExecutionSegmentTurnover(xmlRequest, true);
                    } else {
                        executionSegment = new ExecutionSegmentTurnoverCreditCard(xmlRequest);
                    }
                }
            }
            return executionSegment;
        }
        #endregion

        #region // Protected Members
        /// <summary>
        /// The private clone made in the constructor; subclasses read request fields from it by
        /// XPath.
        /// </summary>
        protected XmlDocument XmlRequest
        {
            get { return m_xmlRequest; }
        }
        #endregion

        #region // +FindSenderBacAccount()
        /// <summary>
        /// Finds the contact's account that the request names under sXPath, in its ACCOUNT and
        /// ADDRESS children. The match rule depends on the bank code in FI: a digit pattern for
        /// card banks, a prefix match for loyalty programs, and FindAccount with IBAN, BIC, account
        /// id, sub id, FI and currency for all other banks. Returns null only for a null contact;
        /// with a contact, a failed search throws ApplicationException with the resource text
        /// ERROR_EXECSEGMENT_FIND_SENDERACCOUNT.
        /// </summary>
        protected BACAccount FindSenderBacAccount(BACContact bacContact, string sXPath)
        {
            BACAccount senderBacAccount = null;
            if ((null != bacContact)) {
                // extract IBAN & BIC
                string sBban = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/IBAN", "");
                string sBic  = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/BIC", "");

                // extract ACCOUNTID
                string sAccountId = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID", "");
                string sSubId = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID/@SUBID", "");
                // A missing CURRENCY attribute counts as EUR; every other missing value reads as
                // an empty string.
                string sCurrency  = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID/@CURRENCY", "EUR");

                // extract FI
                string sFI = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ACCOUNT/FI", "");

                // extract NAME[1] & NAME[2]
                string sName1 = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ADDRESS/NAME[1]", "");
                string sName2 = XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/ADDRESS/NAME[2]", "");

                // search account
                using (BankCodeMapper bankCodeMapper = new BankCodeMapper(sFI)) {
                    // The mapper is disposed as soon as the search ends; here it only classifies
                    // the bank code.
                    if (bankCodeMapper.IsCreditCard()) {
                        // screen mapper: Kreditkartenkonten
                        foreach (BACAccount bacAccount in bacContact.Accounts) {
                            // 1. Attempt: compare exact
                            string sPattern = System.Text.RegularExpressions.Regex.Replace(bacAccount.AccountNumber, @"\D+", @"\S+");
                            // Each run of non-digits in the stored number becomes \S+, so the
                            // pattern holds only digits and wildcards. Example: a stored
                            // 1234XXXX5678 becomes 1234\S+5678 and matches an ACCOUNTID of
                            // 1234000000005678. The match is unanchored and may start anywhere in
                            // the id, and the first account that matches wins.
                            if (System.Text.RegularExpressions.Regex.IsMatch(sAccountId, sPattern)) {
                                senderBacAccount = bacAccount;
                                break;
                            }
                        }
                        // The fuzzy pass runs only when the exact pass found nothing and the
                        // request's id is longer than four characters.
                        if ((senderBacAccount == null) && (sAccountId.Length > 4)) {
                            // 2. Attempt: compare fuzzy
                            foreach (BACAccount bacAccount in bacContact.Accounts) {
                                // looking for runs of zeros, and skip
                                string sPattern = System.Text.RegularExpressions.Regex.Replace(bacAccount.AccountNumber, @"0{4,}(?=\d{4,})", @"\S+");
                                // A run of four or more zeros followed by at least four digits
                                // becomes \S+. Example: a stored 5412000000001234 becomes
                                // 5412\S+1234, so an ACCOUNTID of 5412751234561234 matches even
                                // though the middle digits differ.
                                if (System.Text.RegularExpressions.Regex.IsMatch(sAccountId, sPattern)) {
                                    senderBacAccount = bacAccount;
                                    break;
                                }
                            }
                        }
                    } else if (bankCodeMapper.IsLoyaltyProgram()) {
                        // screen mapper: Loyalty program
                        foreach (BACAccount bacAccount in bacContact.Accounts) {
                            // compare starts with
                            if (bacAccount.AccountNumber.StartsWith(sAccountId, StringComparison.Ordinal)) {
                                senderBacAccount = bacAccount;
                                break;
                            }
                        }
                    } else {
                        // use defaults
                        senderBacAccount = bacContact.Accounts.FindAccount(sBban, sBic, sAccountId, sSubId, sFI, sCurrency);
                    }
                }

                // check senderBacAccount
                if (null == senderBacAccount) {
                    // Reached both when a pattern or prefix search found nothing and when
                    // FindAccount returned null.
                    string sMessage = ResourceDataHelper.GetString("ERROR_EXECSEGMENT_FIND_SENDERACCOUNT");
                    throw new ApplicationException(sMessage);
                }

                // correct names
                if (!string.IsNullOrEmpty(sName1)) {
                    // The request's names replace the account's names only when NAME[1] is given;
                    // NAME[2] is then copied as well, even when it is empty.
                    senderBacAccount.NameEins = sName1;
                    senderBacAccount.NameZwei = sName2;
                }
            }
            return senderBacAccount;
        }
        #endregion

        #region // +CreateEmptyBacSegment()
        /// <summary>
        /// Builds an empty order segment from the account's optimal parameter segment for sType and
        /// gives it that segment's version. The first five characters of the parameter segment's
        /// type are kept, with the second one changed to K; for example, a parameter segment of
        /// type HISALS gives HKSAL. Returns null when the account is null or has no parameter
        /// segment for sType.
        /// </summary>
        protected BACSegment CreateEmptyBacSegment(BACAccount bacAccount, string sType)
        {
            BACSegment bacSegment = null;
            if ((null != bacAccount)) {
                // find optimal segment version
                BACSegment bacBpdSegment = bacAccount.FindOptimalBPDSegment(sType, false);
                if ((null != bacBpdSegment)) {
                    // build "S_K_" out of "S_P_" //
                    char[] chars = bacBpdSegment.Type.ToCharArray(0, 5);
                    // Only the second letter changes; the first letter and letters three to five
                    // stay as they are.
                    chars[1] = 'K';
                    // The new segment carries the same version as the chosen parameter segment.
                    bacSegment = new BACSegment(new string(chars), bacBpdSegment.Version);
                }
            }
            return bacSegment;
        }
        #endregion

        #region // +MessageStatusToString()
        /// <summary>
        /// Any status other than warning or error, including a value outside these three, gives
        /// SUCCESS.
        /// </summary>
        protected String MessageStatusToString(BACMessageStatus eMessageStatus)
        {
            string sMessageStatus = "SUCCESS";
            switch (eMessageStatus) {
            case BACMessageStatus.bmstatSuccess:
                sMessageStatus = "SUCCESS";
                break;
            case BACMessageStatus.bmstatWarning:
                sMessageStatus = "WARNING";
                break;
            case BACMessageStatus.bmstatError:
                sMessageStatus = "ERROR";
                break;
            }
            return sMessageStatus;
        }
        #endregion

        #region // #AppendResultStatus()
        /// <summary>
        /// Writes the response codes of the bank's answer into the result, one FUNCTION element each (code, severity,
        /// text), and returns whether the answer holds no error.
        /// </summary>
        protected Boolean AppendResultStatus(BACMessage bacMessage)
        {
            // Each code's severity comes from GetMessageStatus for that single code. The returned
            // flag comes from the whole evaluation, and ProcessOrderResultMessage and the
            // ProcessResultMessage overrides discard it.
            BACEvaluateResult evaluation = bacMessage.Evaluate();
            foreach (KeyValuePair<int, string> code in evaluation.Codes) {
                XmlDataHelper.CreateStatusElement(m_xmlResult.DocumentElement, code.Key,
                    MessageStatusToString(BACEvaluateResult.GetMessageStatus(code.Key)), code.Value);
            }
            return evaluation.Success();
        }
        #endregion

        #region // #ProcessOrderResultMessage()
        /// <summary>
        /// The answer to an order (transfer, standing order): its status and whether a TAN was used.
        /// </summary>
        protected void ProcessOrderResultMessage(BACMessage bacMessage)
        {
            // The template load must come first: LoadXml replaces the whole result, so the TYPE,
            // status and TAN elements written after it would be lost if the load came later.
            m_xmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_GENERIC);
            // TYPE comes from the subclass, for example TRANSFER for the remittance classes.
            m_xmlResult.DocumentElement.SetAttribute("TYPE", GetResponseTypeAttr());
            AppendResultStatus(bacMessage);
            // Writes TanUsed as it stands at this moment, so the flag has to be set before this
            // call.
            XmlDataHelper.CreateTanUsedElement(m_xmlResult.DocumentElement, m_bTanUsed);
        }
        #endregion

        #region // #FindResponseSegments()
        /// <summary>
        /// The answer segments of the given type (e.g. HISAL), in the order of the answer.
        /// </summary>
        protected List<BACSegment> FindResponseSegments(BACMessage bacMessage, string sType)
        {
            // A null sType collects every answer segment of every transaction; AppendBalance and
            // the turnover processing use it that way.
            List<BACSegment> segments = new List<BACSegment>();
            foreach (BACTransaction transaction in bacMessage.Transactions) {
                foreach (BACSegment segment in transaction.ResponseSegments) {
                    if ((sType == null) || (segment.Type == sType)) {
                        segments.Add(segment);
                    }
                }
            }
            return segments;
        }
        #endregion

        #region // #AppendBalance()
        /// <summary>
        /// Writes the booked balance (group GebuchterSaldo1) of the first answer segment that holds one into
        /// BALANCE of the balance template; a card's answer with only its available amount and its limit
        /// (VerfuegbarerBetrag1, Kreditlimit1: MilesAndMore's) gives the amount drawn, the available amount less the limit.
        /// </summary>
        protected void AppendBalance(BACMessage bacMessage)
        {
            foreach (BACSegment segment in FindResponseSegments(bacMessage, null)) {
                string sGroup = "GebuchterSaldo1";
                decimal? balance = SignedAmount(segment, sGroup);
                // Fallback for answers without a booked balance, taken only when both
                // VerfuegbarerBetrag1 and Kreditlimit1 hold an amount. Example:
                // VerfuegbarerBetrag1 500 C and Kreditlimit1 2000 C give 500 - 2000 = -1500, which
                // is written below as 1500 with mark D.
                if ((null == balance) && (null != SignedAmount(segment, "VerfuegbarerBetrag1")) && (null != SignedAmount(segment, "Kreditlimit1"))) {
                    sGroup = "Kreditlimit1";
                    // sGroup switches to Kreditlimit1, so the currency and date below are read
                    // from that group.
                    balance = SignedAmount(segment, "VerfuegbarerBetrag1") - SignedAmount(segment, sGroup);
                }
                if (null != balance) {
                    // An empty or missing currency falls back to EUR.
                    string sCurrency = Convert.ToString(segment[sGroup, "Waehrung"]);
                    // The amount is written unsigned, and its sign goes into the mark: D for a
                    // negative balance, C otherwise.
                    XmlDataHelper.SetNodeAmount(m_xmlResult.DocumentElement, "BALANCE/VALUE", Math.Abs(balance.Value),
                        string.IsNullOrEmpty(sCurrency) ? "EUR" : sCurrency, (balance < 0) ? 'D' : 'C');
                    object date = segment[sGroup, "Datum"];
                    // A date that is not a DateTime, including a missing one, is replaced by
                    // today's date.
                    XmlDataHelper.SetNodeDate(m_xmlResult.DocumentElement, "BALANCE/DATE", (date is DateTime) ? (DateTime)date : DateTime.Today);
                    // The first segment with a balance wins, and later segments are not read.
                    break;
                }
            }
        }

        /// <summary>The amount of a group (Wert), negative when its SollHaben is D; null when the group holds none.</summary>
        private static decimal? SignedAmount(BACSegment segment, string sGroup)
        {
            object value = segment[sGroup, "Wert"];
            if (null == value) {
                return null;
            }
            // The absolute value is taken first, so only SollHaben decides the sign. Example: Wert
            // 12.50 with SollHaben D gives -12.50, and the same value with C or no mark gives
            // 12.50.
            decimal amount = Math.Abs(Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture));
            return (Convert.ToString(segment[sGroup, "SollHaben"]) == "D") ? -amount : amount;
        }
        #endregion

        #region // +GetStandingOrderState()
        protected StandingOrderState GetStandingOrderState(String sXPath)
        {
            StandingOrderState eStandingOrderState;
            // STATE is matched case-sensitively against new, edit and delete; anything else,
            // including a missing STATE, gives sostatNone.
            switch (XmlDataHelper.GetNodeText(m_xmlRequest.DocumentElement, sXPath + "/STATE", "")) {
            case "new":
                eStandingOrderState = StandingOrderState.sostatCreate;
                break;
            case "edit":
                eStandingOrderState = StandingOrderState.sostatEdit;
                break;
            case "delete":
                eStandingOrderState = StandingOrderState.sostatRemove;
                break;
            default:
                eStandingOrderState = StandingOrderState.sostatNone;
                break;
            }
            return eStandingOrderState;
        }
        #endregion

        #region // +GetMinVorlaufDays()
        /// <summary>
        /// Reads the integer MinVorlaufzeit from the first Parameter group of the account's optimal
        /// parameter segment for sType. Returns 0 when the account is null, no such segment exists
        /// or the segment has no Parameter group, so 0 also means no data. The method is virtual,
        /// so a subclass may supply its own rule.
        /// </summary>
        protected virtual int GetMinVorlaufDays(BACAccount bacAccount, String sType)
        {
            int days = 0;
            if ((null != bacAccount)) {
                BACSegment bacBPDSegment = bacAccount.FindOptimalBPDSegment(sType, false);
                if ((null != bacBPDSegment)) {
                    int iPos = bacBPDSegment.FindDEGPos("Parameter", 1);
                    if (iPos >= 0) {
                        days = bacBPDSegment.GetGDInteger(iPos, "MinVorlaufzeit", 1);
                    }
                }
            }
            return days;
        }
        #endregion

        #region // +GetMaxVorlaufDays()
        /// <summary>
        /// Same lookup as GetMinVorlaufDays, reading MaxVorlaufzeit instead, with 0 in the same
        /// cases.
        /// </summary>
        protected virtual int GetMaxVorlaufDays(BACAccount bacAccount, String sType)
        {
            int days = 0;
            if ((null != bacAccount)) {
                BACSegment bacBPDSegment = bacAccount.FindOptimalBPDSegment(sType, false);
                if ((null != bacBPDSegment)) {
                    int iPos = bacBPDSegment.FindDEGPos("Parameter", 1);
                    if (iPos >= 0) {
                        days = bacBPDSegment.GetGDInteger(iPos, "MaxVorlaufzeit", 1);
                    }
                }
            }
            return days;
        }
        #endregion

        #region // static <<ctor>>
        /// <summary>
        /// Runs once, before the type is first used, so the shared table is ready for every
        /// instance; the turnover class looks codes up here when a statement line has no text of
        /// its own. Dictionary.Add throws on a duplicate key, so each code may appear only once.
        /// </summary>
        static ExecutionSegment()
        {
            _mapTxnCode2TxnType = new Dictionary<int, string>();

            // 04 and 05 are the plain integer literals 4 and 5; a leading zero has no meaning in a
            // C# integer literal.
            _mapTxnCode2TxnType.Add(04, "Lastschrift");
            _mapTxnCode2TxnType.Add(05, "Lastschrift");
            _mapTxnCode2TxnType.Add(08, "Dauerauftrag Belastung");
            _mapTxnCode2TxnType.Add(13, "EU-Standardüberweisung");
            _mapTxnCode2TxnType.Add(15, "Auslandsüberweisung ohne Meldeteil");
            _mapTxnCode2TxnType.Add(18, "Überweisungsauftrag");
            _mapTxnCode2TxnType.Add(19, "Überweisungsauftrag");
            _mapTxnCode2TxnType.Add(20, "Überweisungsauftrag");
            _mapTxnCode2TxnType.Add(51, "Überweisungsgutschrift");
            _mapTxnCode2TxnType.Add(52, "Dauerauftragsgutschrift");
            _mapTxnCode2TxnType.Add(53, "Lohn-, Gehalts-, Rentengutschrift");
            _mapTxnCode2TxnType.Add(54, "Vermögenswirksame Leistungen");
            _mapTxnCode2TxnType.Add(56, "Überweisungen öffentlicher Kassen");
            _mapTxnCode2TxnType.Add(63, "EU-Standardüberweisung Gutschr.");
            _mapTxnCode2TxnType.Add(65, "Auslandsüberw. ohne Meldeteil Gutschr.");
            _mapTxnCode2TxnType.Add(71, "Lastschrift Einreichung");
            _mapTxnCode2TxnType.Add(105, "SEPA-Lastschrift");
            _mapTxnCode2TxnType.Add(116, "SEPA-Überweisung");
            _mapTxnCode2TxnType.Add(166, "SEPA-Überweisung Gutschrift");
            _mapTxnCode2TxnType.Add(171, "SEPA-Lastschrift Einreichung");
            _mapTxnCode2TxnType.Add(191, "SEPA-Sammelüberweisung");
            _mapTxnCode2TxnType.Add(192, "SEPA-Sammellastschrift Einreichung");
            _mapTxnCode2TxnType.Add(194, "SEPA-Sammelüberweisung Gutschrift");
            _mapTxnCode2TxnType.Add(195, "SEPA-Sammellastschrift");
            _mapTxnCode2TxnType.Add(206, "Auslandsüberweisung");
        }
        #endregion

        #region // Implementation of IDisposable //
        // virtual
        protected virtual void Dispose(bool bDisposing)
        {
            // Both branches are empty: the base class holds nothing to release, and the subclasses
            // call down here from their own overrides.
            if (bDisposing) {
                // release managed resources //
            }
            else {
                // release unmanaged resources //
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization for this object once it has been disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    } // end-of-class ExecutionSegment

    #endregion
}
