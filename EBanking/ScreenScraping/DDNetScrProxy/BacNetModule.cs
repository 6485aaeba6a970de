/*
 * Exposes a remotable session object that drives one screen-scraping banking dialog at a time and
 * talks to callers in XML strings. GetWebScraperForBLZ and GetBankInformation map a bank code to a
 * scraper and describe its log-in parameters and supported segments. SignOnDialog opens a session
 * and stores the scraper, security object, contact and account kind in fields, and ExecuteDialog
 * needs those fields to run one request through the scraper. SignOffDialog and Dispose close the
 * session through DelSessionMembers. While a request runs, this instance's data provider is
 * installed globally under a static lock, so TAN callbacks reach this instance's events and flag.
 * Unexpected exceptions leave as ApplicationException, and ApplicationExceptions met inside the
 * three dialog methods become error status elements in the returned XML.
 */
using System;
using System.Xml;
using System.Collections.Specialized;
using System.Globalization;
using System.Collections.Generic;

using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
	#region Declarations

	/// <summary>
	/// Inherits MarshalByRefObject so callers in another application domain reach this one instance
	/// by reference; InitializeLifetimeService below keeps its remoting lease from expiring.
	/// </summary>
	public sealed class BacNetModule : MarshalByRefObject, IDDNetScrEvents, IDisposable
  {
    #region Enum
    // @@@001 begin
    public enum DialogAccountType
    {
      /// <summary>
      /// Chosen in SignOnDialog from the bank-code mapper and read by ExecuteDialog to pick the
      /// segment builder; loyalty programs share the bank builder.
      /// </summary>
      acctypeBank           = 0,
      acctypeCreditCard     = 1,
      acctypeLoyaltyProg    = 2
    };
    // @@@001 end
    #endregion Enum
    #endregion Declarations

		#region Class Member Variables
    public event ActionStartedEvent ActionStarted;
    /// <summary>
    /// ActionStarted above carries the segment type before each dialog step: HKIDN on sign-on,
    /// HKEND on sign-off, and the request's segment type on execute. QueryForTan is raised from the
    /// provider's TanQuery, and the handler's string goes back to the provider.
    /// </summary>
    public event QueryForTanEvent QueryForTan;

		/// <summary>
		/// Session state: the dialog is stored before BeginDialog so a failed sign-on still
		/// disposes it, while the security object and contact are stored only after a successful
		/// one; DelSessionMembers clears all three.
		/// </summary>
		private IDialog m_iDialog;
		private IBACSecurity m_iBacSecurity;
		private BACContact m_bacContact;
    /// <summary>
    /// Not reset by DelSessionMembers; it keeps the kind from the last sign-on that got past the
    /// scraper lookup.
    /// </summary>
    private DialogAccountType m_accountType;
    /// <summary>
    /// One provider per instance, wired to this instance's handlers in the constructor and made the
    /// global provider only while ExecuteDialog runs a segment.
    /// </summary>
    private DDNetDialogDataProvider m_dialogDataProvider;
    /// <summary>
    /// Reset to true before each execute; the provider's IsTanUsed callback may overwrite it during
    /// the call, and the final value is handed to the segment as TanUsed.
    /// </summary>
    private bool m_bIsTanUsed;
    /// <summary>
    /// Static because BACBanking.DialogDataProvider is one shared slot: the lock keeps two
    /// instances from swapping in their providers at once, which would route one session's TAN
    /// queries to another instance's events.
    /// </summary>
    private static readonly object s_dialogDataProviderLock = new object();
		#endregion Class Member Variables

		#region Class Constructor
		/// <summary>
		/// Starts with no session and the bank account kind; the provider's events are subscribed
		/// here, so they stay bound for the instance's whole life.
		/// </summary>
		public BacNetModule()
		{
			m_iDialog = null;
			m_iBacSecurity = null;
			m_bacContact = null;
      m_accountType = DialogAccountType.acctypeBank;
      m_dialogDataProvider = new DDNetDialogDataProvider();
      m_dialogDataProvider.TanQuery += new QueryForTanEvent(this.FireQueryForTan);
      m_dialogDataProvider.IsTanUsed += new IsTanUsedEvent(this.IsTanUsedHandler);
      m_bIsTanUsed = false;
		}
		#endregion Class Constructor

		#region Class Destructor
		/// <summary>
		/// Called only from Dispose(true); signing off disconnects and disposes any open session
		/// and fires HKEND.
		/// </summary>
		private void ReleaseSession()
		{
      this.SignOffDialog();
		}
		#endregion Class Destructor

		#region Protected About Leases
    /// <summary>
    /// Setting InitialLeaseTime to TimeSpan.Zero on a fresh lease gives it an unlimited lifetime,
    /// so remoting does not release the object between calls.
    /// </summary>
    public override sealed object InitializeLifetimeService()
    {
      System.Runtime.Remoting.Lifetime.ILease lease =
        (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
      if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
      {
        lease.InitialLeaseTime = TimeSpan.Zero;
      }
      return lease;
    }
    #endregion About Leases

    #region Banking Methods

    /// <summary>
    /// Passes a named option straight to BACConfig; any failure comes back as an
    /// ApplicationException carrying the message, help link and source.
    /// </summary>
    public void SetBankingOptions(string sName, string sValue)
    {
      try
      {
        BACConfig.SetOption(sName, sValue);
      }
      catch (System.Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }
    }

    /// <summary>
    /// The empty initial value is never returned on failure, since WrapIntoAppExceptionThrow always
    /// throws.
    /// </summary>
    public string GetBankingOptions(string sName)
    {
      string sValue = "";
      try
      {
        sValue = BACConfig.GetOption(sName);
      }
      catch (System.Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }
      return sValue;
    }

    // @@@100 begin
    public string GetWebScraperForBLZ(string sBankCode)
    {
      // Maps the bank code, finds the bank and derives the scraper id from its webscraping
      // connection; an unknown bank or a missing connection gives an empty string. The mapper is
      // disposed in finally on every path.
      BankCodeMapper bcodeMapper = null;
      string sSecuMediaDetailID = "";

      try
      {
        bcodeMapper = new BankCodeMapper(sBankCode);

        string sBankCodeMapped = bcodeMapper.MapBankCode(sBankCode);
        BACBankInfo bankInfo = BACBankInfo.FindByBlz(sBankCodeMapped);
        if (bankInfo != null)
        {
          BACWebscrapingConnection wsbc = bankInfo.WebscrapingConnection;
          if (wsbc != null)
          {
            string sWebScraperID = wsbc.SecurityMediaDetailID;
            // Worked example: an id of WebScraping.Foo becomes WebScraping.CreditCards.Foo for a
            // credit-card code; for a loyalty program the bank name is appended, so
            // WebScraping.Foo with bank name Bar gives WebScraping.Foo.Bar.
            if (bcodeMapper.IsCreditCard())
            {
              sSecuMediaDetailID = sWebScraperID.Replace("WebScraping.", "WebScraping.CreditCards.");
            }
            else if (bcodeMapper.IsLoyaltyProgram())
            {
              sSecuMediaDetailID = sWebScraperID + "." + bankInfo.Bankname;
            }
            else
            {
              sSecuMediaDetailID = sWebScraperID;
            }
          }
        }
      }
      catch (System.Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }
      finally
      {
        if (bcodeMapper != null)
        {
          bcodeMapper.Dispose();
        }
      }
      return sSecuMediaDetailID;
    } // GetWebScraperForBLZ
    // @@@100 end

    public string GetBankInformation(string sBankCode, ref bool bResult)
    {
      // Builds the BANK_INFORMATION document. NAME comes from the mapped bank name, and PARAMETERS
      // and SEGMENTS are added only when a scraper is found for the connection's
      // SecurityMediaDetailID as it stands, without the credit-card or loyalty variants from
      // GetWebScraperForBLZ. bResult is only ever set to true, so the caller must start it false.
      // An unknown bank yields an empty BANK_INFORMATION element with no NAME.
      XmlElement xmlElemParams;
      XmlDocument xmlBankInfo = new System.Xml.XmlDocument();
      xmlBankInfo.LoadXml("<BANK_INFORMATION/>");

      // @@@100 begin
      XmlElement xmlElemSegments;
      BACWebscrapingConnection objBACWSC;
      BankCodeMapper bcodeMapper = null;

      try
      {
        bcodeMapper = new BankCodeMapper(sBankCode);

        string sBankCodeMapped = bcodeMapper.MapBankCode(sBankCode);
        BACBankInfo bankInfo = BACBankInfo.FindByBlz(sBankCodeMapped);
        if (bankInfo != null)
        {
          string sBankName = bankInfo.Bankname;

          string sBankNameMapped = bcodeMapper.MapBankName(sBankName);
          xmlBankInfo.DocumentElement.SetAttribute("NAME", sBankNameMapped);

          objBACWSC = bankInfo.WebscrapingConnection;
          if (objBACWSC != null)
          {
            string sWebScraperID = objBACWSC.SecurityMediaDetailID;
            if (!string.IsNullOrEmpty(sWebScraperID))
            {
              IDialog dialog = BACScrapers.GetWebScraper(sWebScraperID);
              if (dialog != null)
              {
                bResult = true;

                xmlElemParams = xmlBankInfo.CreateElement("PARAMETERS");

                // The PARAMETER elements appear in this order: PIN, the card's access parameter,
                // the user id (whole or in three parts), PIN2, then customer id. Each helper adds
                // nothing when its parameter is absent.
                AddBankParameterPIN(dialog, xmlElemParams);
                if (bcodeMapper.IsCreditCard())
                {
                  AddBankParameterCreditCard(bcodeMapper, xmlElemParams);
                }
                if (IsParamUserIDSplitted(objBACWSC))
                {
                  AddBankParameterUserIDSplit(objBACWSC, 1, xmlElemParams);
                  AddBankParameterUserIDSplit(objBACWSC, 2, xmlElemParams);
                  AddBankParameterUserIDSplit(objBACWSC, 3, xmlElemParams);
                }
                else
                {
                  AddBankParameterUserID(objBACWSC, xmlElemParams);
                }
                AddBankParameterPIN2(dialog, xmlElemParams);
                AddBankParameterCustomerID(objBACWSC, xmlElemParams);

                xmlBankInfo.DocumentElement.AppendChild(xmlElemParams);

                xmlElemSegments = xmlBankInfo.CreateElement("SEGMENTS");
                AddBankTransactionSegments(dialog, bcodeMapper, xmlElemSegments);

                xmlBankInfo.DocumentElement.AppendChild(xmlElemSegments);
              }
            }
          }
        }
      }
      catch (Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }
      finally
      {
        if (bcodeMapper != null)
        {
          bcodeMapper.Dispose();
        }
      }

      // The document was loaded without a declaration, so InnerXml is just the root element's
      // markup.
      return xmlBankInfo.InnerXml;
    } // GetBankInformation
    // @@@100 end

    /// <summary>
    /// Opens the session: finds the bank's scraper (GetWebScraperForBLZ), fills the bank's contact parameters
    /// (user id, split user ids, customer id) from the account info, authenticates the PIN and begins the dialog.
    /// The answer holds the status and the accounts of the contact.
    /// Account info: &lt;ACCOUNT_INFO&gt;&lt;FI/&gt;&lt;USERID/&gt; (or USERID1..USERID3) &lt;CUSTOMERID/&gt;&lt;PIN/&gt;&lt;PARAMETER2/&gt;&lt;/ACCOUNT_INFO&gt;
    /// </summary>
    public string SignOnDialog(IntPtr iParentWnd, string sXmlAccountInfo)
    {
      // Status codes and accounts are appended to this SignOn root. ApplicationExceptions also end
      // up here as an error status instead of leaving the method, including the wrapped ones
      // thrown by GetWebScraperForBLZ.
      XmlDocument xmlResponse = new System.Xml.XmlDocument();
      xmlResponse.LoadXml("<SignOn/>");

      XmlDocument xmlAccountInfo = new System.Xml.XmlDocument();
      // As in ExecuteDialog, malformed XML reaches the caller as an XmlException.
      xmlAccountInfo.LoadXml(sXmlAccountInfo);

      BankCodeMapper bcodeMapper = null;
      try
      {
        // A session still open is closed first.
        if (m_iDialog != null)
        {
          this.SignOffDialog();
        }

        string sBankCode = XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/FI", "");
        string sWebScraperID = GetWebScraperForBLZ(sBankCode);
        bcodeMapper = new BankCodeMapper(sBankCode);
        BACBankInfo bankInfo = BACBankInfo.FindByBlz(bcodeMapper.MapBankCode(sBankCode));
        // A non-empty scraper id comes only from a bank found by the same mapped code, so bankInfo
        // is set whenever the scraper lookup runs.
        IDialog dialog = string.IsNullOrEmpty(sWebScraperID) ? null : BACScrapers.GetWebScraper(sWebScraperID);
        if (dialog == null)
        {
          XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, ResourceDataHelper.GetString("ERROR_SIGNON_NO_WEBSCRAPER"));
          return xmlResponse.InnerXml;
        }

        BACWebscrapingConnection objBACWSC = bankInfo.WebscrapingConnection;
        // The split form is used whenever any of UserID1 to UserID3 is among the connection's
        // parameters. A missing XML node sets the matching parameter to an empty string, and the
        // loop below then skips it.
        if (IsParamUserIDSplitted(objBACWSC))
        {
          SetContactParameterUserIDSplit(objBACWSC, 1, XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/USERID1", ""));
          SetContactParameterUserIDSplit(objBACWSC, 2, XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/USERID2", ""));
          SetContactParameterUserIDSplit(objBACWSC, 3, XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/USERID3", ""));
        }
        else
        {
          SetContactParameterUserID(objBACWSC, XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/USERID", ""));
        }
        SetContactParameterCustomerID(objBACWSC, XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/CUSTOMERID", ""));

        // The contact takes the parameters as its fields; the user id is the user id or its parts joined.
        BACContact bacContact = new BACContact();
        bacContact.BankCode = bankInfo.BankCode;
        string sUserID = "";
        // Worked example: parameters UserID1 = 12, UserID2 = 34 and CustomerID = 9 give UserID
        // 1234 and CustomerID 9. The parts are joined in the order of Parameters, and empty values
        // are neither set as fields nor joined.
        foreach (BACContactParameter bacContactParam in objBACWSC.Parameters)
        {
          if (!string.IsNullOrEmpty(bacContactParam.Value))
          {
            bacContact.SetField(bacContactParam.ID, bacContactParam.Value);
            if (bacContactParam.ID.StartsWith("UserID", StringComparison.Ordinal))
            {
              sUserID += bacContactParam.Value;
            }
            else if (bacContactParam.ID == "CustomerID")
            {
              bacContact.CustomerID = bacContactParam.Value;
            }
          }
        }
        bacContact.UserID = sUserID;

        // The account kind is fixed before authentication so a later ExecuteDialog picks the
        // matching segment builder; a credit-card mapping wins over a loyalty one.
        if (bcodeMapper.IsCreditCard())
        {
          m_accountType = DialogAccountType.acctypeCreditCard;
        }
        else if (bcodeMapper.IsLoyaltyProgram())
        {
          m_accountType = DialogAccountType.acctypeLoyaltyProg;
        }
        else
        {
          m_accountType = DialogAccountType.acctypeBank;
        }

        // ExtractPIN may pack PARAMETER2 in with the PIN. If Authenticate returns another security
        // type, the cast below throws, and the session is cleared before the exception is wrapped
        // and rethrown.
        IBACSecurity iBacSecurity = bacContact.Authenticate(new BACSecureString(ExtractPIN(xmlAccountInfo, sBankCode)));
        // The scraper's own log-in fields (its parameters, e.g. a card number or customer ID) take the PIN.
        BACSecurityPinTan pinTan = (BACSecurityPinTan)iBacSecurity;
        foreach (ParameterInfo param in dialog.Parameters)
        {
          // Every scraper parameter ID gets the same plain PIN value, including PIN2 when the
          // scraper lists it.
          pinTan.Parameters[param.ID] = pinTan.Pin.GetPlainString();
        }
        // A scraper that names no site address is given the host of the bank list's address (HtmlWebScraper.Host).
        HtmlAgilityPackExtensions.HtmlWebScraper webScraper = dialog as HtmlAgilityPackExtensions.HtmlWebScraper;
        if (webScraper != null && !string.IsNullOrEmpty(objBACWSC.Url))
        {
          webScraper.Host = new Uri(objBACWSC.Url).Host;
        }
        // Stored before BeginDialog so that a failed or throwing sign-on disposes this scraper
        // through DelSessionMembers.
        m_iDialog = dialog;

        FireActionStarted("HKIDN");
        // Each code in the evaluated result becomes one status element, and MessageStatusToString
        // gives its kind; success decides whether the session is kept.
        BACMessage bacResult = dialog.BeginDialog(BACDialogTypes.blzDebit, bacContact, iBacSecurity, null, bacContact.CustomerID);
        BACEvaluateResult evaluation = bacResult.Evaluate();
        foreach (KeyValuePair<int, string> code in evaluation.Codes)
        {
          XmlDataHelper.CreateStatusElement(xmlResponse.DocumentElement, code.Key, MessageStatusToString(BACEvaluateResult.GetMessageStatus(code.Key)), code.Value);
        }
        if (!evaluation.Success())
        {
          // A failed log-in leaves no session.
          this.DelSessionMembers();
        }
        else
        {
          m_iBacSecurity = iBacSecurity;
          m_bacContact = bacContact;
          // The accounts are those the scraper writes at the dialog start: the user parameter data (HIUPD; RaboBank's
          // DKKKU2), card accounts (HIVISC, TorvaNo's HITAB, MilesAndMore's HKKTU), building-society contracts (HIKAZ) and
          // depots (HIWPA).
          XmlElement xmlElemAccounts = XmlDataHelper.CreateElement(xmlResponse.DocumentElement, "ACCOUNTS");
          foreach (BACTransaction transaction in bacResult.Transactions)
          {
            foreach (BACSegment segment in transaction.ResponseSegments)
            {
              // A segment counts as an account only if its type is in _arrAccountSegments and its
              // DE_KTF1/DE_UNTERKONTO element holds a string. FindAccount on that value keeps an
              // account named by several segments from being added twice.
              if (Array.IndexOf(_arrAccountSegments, segment.Type) >= 0 && segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO] is string
                  && bacContact.Accounts.FindAccount(null, null, segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO] as string, null, null, null) == null)
              {
                bacContact.Accounts.Add(new BACAccount(bacContact, segment));
              }
            }
          }
          foreach (BACAccount bacAccount in bacContact.Accounts)
          {
            // One ACCOUNT element per account the contact holds after the loop above; the template
            // is filled by relative paths, and the currency goes to the CURRENCY attribute of
            // ACCOUNTID.
            XmlElement xmlElemAccount = XmlDataHelper.CreateElementFromTemplate(xmlElemAccounts, "<ACCOUNT><ACCOUNTID CURRENCY=''/><FI/><IBAN/><BIC/><NAME/></ACCOUNT>");
            XmlDataHelper.SetNodeText(xmlElemAccount, "ACCOUNTID", bacAccount.AccountNumber);
            XmlDataHelper.SetNodeText(xmlElemAccount, "ACCOUNTID/@CURRENCY", bacAccount.Currency);
            XmlDataHelper.SetNodeText(xmlElemAccount, "FI", bacAccount.BankCode);
            XmlDataHelper.SetNodeText(xmlElemAccount, "IBAN", bacAccount.IBAN);
            XmlDataHelper.SetNodeText(xmlElemAccount, "BIC", bacAccount.BIC);
            XmlDataHelper.SetNodeText(xmlElemAccount, "NAME", bacAccount.AcctName);
          }
        }
      }
      catch (System.ApplicationException appException)
      {
        // Both catch blocks clear the session, so a throwing sign-on does not keep a half-open
        // dialog; only non-application exceptions leave the method.
        this.DelSessionMembers();
        XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, appException.Message);
      }
      catch (Exception exception)
      {
        this.DelSessionMembers();
        this.WrapIntoAppExceptionThrow(exception);
      }
      finally
      {
        if (bcodeMapper != null)
        {
          bcodeMapper.Dispose();
        }
      }

      return xmlResponse.InnerXml;
    } // SignOnDialog

    /// <summary>
    /// HKEND is fired whether or not a session exists, and Disconnect runs only on an existing
    /// dialog. Once that inner try is entered, the finally clears the fields even when Disconnect
    /// throws. The success status is written only when nothing threw; an ApplicationException
    /// becomes an error status, and anything else is wrapped and thrown.
    /// </summary>
    public string SignOffDialog()
    {
      XmlDocument	xmlResponse = new System.Xml.XmlDocument();
      xmlResponse.LoadXml("<SignOff/>");
      try
      {
        FireActionStarted("HKEND");

        try
        {
          if (m_iDialog != null)
          {
            m_iDialog.Disconnect();
          }
        }
        finally
        {
          this.DelSessionMembers();
        }

        XmlDataHelper.CreateStatusElementSuccess(xmlResponse.DocumentElement, ResourceDataHelper.GetString("INFO_SIGNOFF_SUCCESSFUL"));
      }
      catch(System.ApplicationException appException)
      {
        XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, appException.Message);
      }
      catch(Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }

      return xmlResponse.InnerXml;
    } // SignOffDialog

    public string ExecuteDialog(string sXmlRequest)
    {
      // Runs one request against the signed-on session. The request is turned into an
      // ExecutionSegment by the builder for the stored account kind, then into a BACSegment for
      // the contact, and is executed by the scraper. The segment's own XmlResult then replaces the
      // whole response.
      ExecutionSegment segDialog;
      XmlDocument xmlResponse;
      XmlDocument xmlDataContent;
      BACSegment bacSegment;

      BACMessage bacResult = null;
      BACContact bacContact;

      xmlResponse = new XmlDocument();
      xmlResponse.LoadXml("<RESPONSE TYPE=''/>");

      xmlDataContent = new System.Xml.XmlDocument();
      xmlDataContent.LoadXml(sXmlRequest);

      try
      {
        segDialog = null;

        // m_accountType holds whatever the last sign-on chose. With no sign-on yet it is the bank
        // default, and the missing session is reported further down.
        switch (m_accountType)
        {
          case DialogAccountType.acctypeBank:
            segDialog = ExecutionSegment.BuildSegmentBank(xmlDataContent);
            break;
          case DialogAccountType.acctypeCreditCard:
            segDialog = ExecutionSegment.BuildSegmentCreditCard(m_bacContact, xmlDataContent);
            break;
          // @@@001 begin
          case DialogAccountType.acctypeLoyaltyProg:
            segDialog = ExecutionSegment.BuildSegmentBank(xmlDataContent);
            break;
          // @@@001 end
        }

        if (segDialog == null)
        {
          XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, ResourceDataHelper.GetString("ERROR_EXECUTE_EVALUATE_REQUEST"));
        }
        else
        {
          // TYPE is set before the session check, so error responses still carry the request's
          // response type.
          xmlResponse.DocumentElement.SetAttribute("TYPE", segDialog.GetResponseTypeAttr());

          bacContact = null;
          // Both the dialog and the security object must exist; m_bacContact is only set together
          // with m_iBacSecurity after a successful sign-on.
          if ((null != m_iDialog) && (null != m_iBacSecurity))
          {
            bacContact = m_bacContact;
          }

          if (null == bacContact)
          {
            XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, ResourceDataHelper.GetString("ERROR_EXECUTE_NO_SIGNON"));
          }
          else
          {
            bacSegment = segDialog.CreateBacSegment(bacContact);
            if (null == bacSegment)
            {
              XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, ResourceDataHelper.GetString("ERROR_EXECUTE_CREATEBACSEGMENT_FAILED"));
            }
            else
            {
              // Reset before every execute so a value from an earlier call is not reused; if the
              // provider never reports, the segment is told a TAN was used.
              m_bIsTanUsed = true;    // default assignment

              FireActionStarted(bacSegment.Type);

              segDialog.AppendClassicTan(m_bacContact);

              lock (s_dialogDataProviderLock)
              {
                // The previous global provider is kept and restored in finally, so it comes back
                // even when Execute throws. During the call, TAN queries and TAN-used reports
                // reach this instance.
                BACDialogDataProvider oldProvider = BACBanking.DialogDataProvider;
                BACBanking.DialogDataProvider = m_dialogDataProvider;
                try
                {
                  bacResult = m_iDialog.Execute(bacSegment);
                }
                finally
                {
                  BACBanking.DialogDataProvider = oldProvider;
                }
              }

              // TanUsed is set first. ProcessResultMessage then turns the result into XmlResult,
              // whose OuterXml is reloaded as the response and discards the RESPONSE root built
              // above.
              segDialog.TanUsed = m_bIsTanUsed;
              segDialog.ProcessResultMessage(bacResult);

              xmlResponse.LoadXml(segDialog.XmlResult.OuterXml);
            }
          }
        }
      }
      catch (System.ApplicationException appException)
      {
        XmlDataHelper.CreateStatusElementError(xmlResponse.DocumentElement, appException.Message);
      }
      catch (System.Exception exception)
      {
        this.WrapIntoAppExceptionThrow(exception);
      }

      return xmlResponse.InnerXml;
    } // ExecuteDialog

    #endregion Banking Methods

    #region Event Methods

    /// <summary>
    /// Copies the delegate to a local so a handler removed by another thread between the null test
    /// and the call does not cause a NullReferenceException.
    /// </summary>
    public void FireActionStarted(string sSegmentType)
    {
      ActionStartedEvent handler = ActionStarted;
      if (handler != null)
      {
        handler(sSegmentType);
      }
    }

    /// <summary>
    /// Subscribed to the provider's TanQuery in the constructor. With several subscribers, the
    /// value of the last one invoked is returned; with none, the result is null.
    /// </summary>
    public string FireQueryForTan(string sBacContact, string sBacChallengeResponseData, string sBacTwoStepProcedureData, string sBacSegment)
    {
      QueryForTanEvent handler = QueryForTan;
      if (handler != null)
      {
        return handler(sBacContact, sBacChallengeResponseData, sBacTwoStepProcedureData, sBacSegment);
      }
      return null;
    }

    /// <summary>
    /// Subscribed to the provider's IsTanUsed; ExecuteDialog reads the flag right after Execute
    /// returns.
    /// </summary>
    public void IsTanUsedHandler(bool bIsUsed)
    {
      m_bIsTanUsed = bIsUsed;
    }

    #endregion Event Methods

    #region Class Management Methods

    /// <summary>
    /// Always throws. Only the message, HelpLink and Source are carried into the new
    /// ApplicationException, so callers catching ApplicationException see one type whatever failed.
    /// </summary>
    protected void WrapIntoAppExceptionThrow(Exception objEx)
    {
      ApplicationException appEx = new ApplicationException(objEx.Message);
      appEx.HelpLink = objEx.HelpLink;
      appEx.Source = objEx.Source;
      throw appEx;
    }

    /// <summary>
    /// Exact, case-sensitive lookup in the static list; the collection is rebuilt on each call, as
    /// in the two helpers below.
    /// </summary>
    protected bool IsBankTransaction(string sSegmentType)
    {
      StringCollection arr = new StringCollection();
      arr.AddRange(_arrBankTransaction);
      return arr.Contains(sSegmentType);
    }

    protected bool IsCCardTransaction(string sSegmentType)
    {
      StringCollection arr = new StringCollection();
      arr.AddRange(_arrCCardTransaction);
      return arr.Contains(sSegmentType);
    }

    protected bool IsLoyaltyProgramTransaction(string sSegmentType)
    {
      StringCollection arr = new StringCollection();
      arr.AddRange(_arrLoyaltyProgTransaction);
      return arr.Contains(sSegmentType);
    }

    /// <summary>
    /// Describes a credit-card access parameter; values are written with the invariant culture, so
    /// numbers never take locale-specific digits or separators.
    /// </summary>
    protected XmlNode AddParameterElem(AccessParameterData accessParam, XmlElement xmlElemParent)
    {
      XmlElement xmlElemChild;

      xmlElemChild = xmlElemParent.OwnerDocument.CreateElement("PARAMETER");

      xmlElemChild.SetAttribute("DESC", accessParam.Desc);
      xmlElemChild.SetAttribute("TYPE", accessParam.Type.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("LENMIN", accessParam.LenMin.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("LENMAX", accessParam.LenMax.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("CRYPT", accessParam.Crypt.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("OPTIONAL", accessParam.Optional.ToString(CultureInfo.InvariantCulture));

      return xmlElemParent.AppendChild(xmlElemChild);
    }

    /// <summary>
    /// Contact parameters are always reported as TYPE 0 and CRYPT 0; OPTIONAL is 1 for a
    /// non-mandatory parameter and 0 for a mandatory one.
    /// </summary>
    protected XmlNode AddParameterElem(BACContactParameter bacContactParam, XmlElement xmlElemParent)
    {
      XmlElement xmlElemChild;
      int iOptional;

      xmlElemChild = xmlElemParent.OwnerDocument.CreateElement("PARAMETER");

      xmlElemChild.SetAttribute("DESC", bacContactParam.Label);
      xmlElemChild.SetAttribute("TYPE", "0");
      xmlElemChild.SetAttribute("LENMIN", bacContactParam.MinLength.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("LENMAX", bacContactParam.MaxLength.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("CRYPT", "0");
      iOptional = bacContactParam.IsMandatory ? 0 : 1;
      xmlElemChild.SetAttribute("OPTIONAL", iOptional.ToString(CultureInfo.InvariantCulture));

      return xmlElemParent.AppendChild(xmlElemChild);
    }

    protected XmlNode AddParameterElem(ParameterInfo paramInfo, XmlElement xmlElemParent)
    {
      XmlElement xmlElemChild;

      xmlElemChild = xmlElemParent.OwnerDocument.CreateElement("PARAMETER");

      // A scraper's parameter (the PIN) is mandatory; CRYPT follows whether it is shown crypted.
      xmlElemChild.SetAttribute("DESC", paramInfo.Name);
      // TYPE is the numeric value of the parameter's type enum.
      xmlElemChild.SetAttribute("TYPE", ((int)paramInfo.Type).ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("LENMIN", paramInfo.MinLength.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("LENMAX", paramInfo.MaxLength.ToString(CultureInfo.InvariantCulture));
      xmlElemChild.SetAttribute("CRYPT", paramInfo.ShowCrypted ? "1" : "0");
      xmlElemChild.SetAttribute("OPTIONAL", "0");

      return xmlElemParent.AppendChild(xmlElemChild);
    }

    /// <summary>
    /// Worked example: a Segment of XX:1:5+7+8' splits on plus into XX:1:5, 7 and 8'. The head's
    /// third colon field gives VERSION 5, and everything after the first plus, with trailing
    /// apostrophes trimmed, gives PARAMETER 7+8. Without a third head field VERSION stays 0;
    /// without any plus PARAMETER stays 0.
    /// </summary>
    protected XmlNode AddSegmentElem(TransactionInfo transInfo, XmlElement xmlElemParent)
    {
      XmlElement xmlElemChild;

      string sVersion = "0";
      string sParam = "0";

      // cComma holds an apostrophe, the character trimmed from the parameter's end.
      const char cComma = '\'';
      const char cPlus = '+';

      xmlElemChild = xmlElemParent.OwnerDocument.CreateElement("SEGMENT");

      xmlElemChild.SetAttribute("TYPE", transInfo.Type);

      string[] arrSplit = transInfo.Segment.Split(cPlus);
      // Split always returns at least one element, so this test always passes; an empty head skips
      // only the version.
      if (arrSplit.Length >= 1)
      {
        string sSegHead = arrSplit[0];
        if (!string.IsNullOrEmpty(sSegHead))
        {
          string[] arrSplitSegHead = sSegHead.Split(':');
          if (arrSplitSegHead.Length >= 3)
          {
            sVersion = arrSplitSegHead[2];
          }
        }
        if (arrSplit.Length >= 2)
        {
          sParam = transInfo.Segment.Substring(sSegHead.Length + 1);
          sParam = sParam.TrimEnd(cComma);
        }
      }

      xmlElemChild.SetAttribute("VERSION", sVersion);
      xmlElemChild.SetAttribute("PARAMETER", sParam);

      return xmlElemParent.AppendChild(xmlElemChild);
    }

    /// <summary>
    /// Adds a segment the scraper does not list, with VERSION 0 and the fixed PARAMETER 1+1+0.
    /// </summary>
    protected XmlNode AddPseudoSegmentElem(string sType, XmlElement xmlElemParent)
    {
      XmlElement xmlElemChild;

      xmlElemChild = xmlElemParent.OwnerDocument.CreateElement("SEGMENT");

      xmlElemChild.SetAttribute("TYPE", sType);
      xmlElemChild.SetAttribute("VERSION", "0");
      xmlElemChild.SetAttribute("PARAMETER", "1+1+0");

      return xmlElemParent.AppendChild(xmlElemChild);
    }

    /// <summary>
    /// True when any one of UserID1, UserID2 or UserID3 is present, even if the others are not;
    /// callers then use the split form for all three numbers.
    /// </summary>
    protected bool IsParamUserIDSplitted(BACBankConnection bacBankConnection)
    {
      int iMatches = 0;
      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == "UserID1")
        {
          iMatches++;
        }
        else if (bacContactParam.ID == "UserID2")
        {
          iMatches++;
        }
        else if (bacContactParam.ID == "UserID3")
        {
          iMatches++;
        }
      }
      if (iMatches > 0)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Only the first parameter with ID PIN is described; the method returns false and adds nothing
    /// when the scraper has none.
    /// </summary>
    protected bool AddBankParameterPIN(IDialog iDialog, XmlElement xmlElemParams)
    {
      ParameterInfo paramInfo = null;
      bool bAdded = false;

      foreach (ParameterInfo param in iDialog.Parameters)
      {
        if (param.ID == "PIN")
        {
          paramInfo = param;
          break;
        }
      }
      if (paramInfo != null)
      {
        bAdded = true;
        AddParameterElem(paramInfo, xmlElemParams);
      }
      return bAdded;
    }

    /// <summary>
    /// Same lookup as AddBankParameterPIN, but for the ID PIN2.
    /// </summary>
    protected bool AddBankParameterPIN2(IDialog iDialog, XmlElement xmlElemParams)
    {
      ParameterInfo paramInfo = null;
      bool bAdded = false;

      foreach (ParameterInfo param in iDialog.Parameters)
      {
        if (param.ID == "PIN2")
        {
          paramInfo = param;
          break;
        }
      }
      if (paramInfo != null)
      {
        bAdded = true;
        AddParameterElem(paramInfo, xmlElemParams);
      }
      return bAdded;
    }

    /// <summary>
    /// Describes the connection's first UserID parameter, if any.
    /// </summary>
    protected bool AddBankParameterUserID(BACBankConnection bacBankConnection, XmlElement xmlElemParams)
    {
      bool bAdded = false;
      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == "UserID")
        {
          bAdded = true;
          AddParameterElem(bacContactParam, xmlElemParams);
          break;
        }
      }
      return bAdded;
    }

    /// <summary>
    /// The ID is UserID followed by the number, so iNum 2 looks for UserID2.
    /// </summary>
    protected bool AddBankParameterUserIDSplit(BACBankConnection bacBankConnection, int iNum, XmlElement xmlElemParams)
    {
      bool bAdded = false;
      string sParameterUserIDN = "";

      sParameterUserIDN = "UserID";
      sParameterUserIDN = sParameterUserIDN + iNum.ToString(CultureInfo.InvariantCulture);

      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == sParameterUserIDN)
        {
          bAdded = true;
          AddParameterElem(bacContactParam, xmlElemParams);
          break;
        }
      }
      return bAdded;
    }

    protected bool AddBankParameterCustomerID(BACBankConnection bacBankConnection, XmlElement xmlElemParams)
    {
      bool bAdded = false;
      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == "CustomerID")
        {
          bAdded = true;
          AddParameterElem(bacContactParam, xmlElemParams);
          break;
        }
      }
      return bAdded;
    }

    protected bool AddBankParameterCreditCard(BankCodeMapper bcodeMapper, XmlElement xmlElemParams)
    {
      bool bAdded = false;

      AccessParameterData accessParam = bcodeMapper.GetAccessParam();
      if (accessParam != null)
      {
        bAdded = true;
        AddParameterElem(accessParam, xmlElemParams);
      }
      return bAdded;
    }

    /// <summary>
    /// Keeps only the scraper's transactions valid for the account kind: credit cards use
    /// _arrCCardTransaction, loyalty programs that are not credit cards use
    /// _arrLoyaltyProgTransaction, and anything else uses _arrBankTransaction. Returns true if at
    /// least one real segment was written; pseudo-segments do not count.
    /// </summary>
    protected bool AddBankTransactionSegments(IDialog iDialog, BankCodeMapper bcodeMapper, XmlElement xmlElemSegments)
    {
      bool bAdded = false;
      bool bAddSegHISALS = true;

      bool bMatch_HISALS = false;
      bool bMatch_HIKAZS = false;
      bool bMatch_DIKKSS = false;
      bool bMatch_DIKKUS = false;
      bool bMatch_HICCSS = false;
      bool bMatch_HIAOMS = false;

      foreach (TransactionInfo transInfo in iDialog.Transactions)
      {
        if (bcodeMapper.IsCreditCard()
            && (!IsCCardTransaction(transInfo.Type)))
        {
          continue;     // transaction unknown (to be ignored here)
        }

        if ((!bcodeMapper.IsCreditCard())
            && bcodeMapper.IsLoyaltyProgram()            // @@@001
            && (!IsLoyaltyProgramTransaction(transInfo.Type)))
        {
          continue;     // transaction unknown (to be ignored here)
        }

        if ((!bcodeMapper.IsCreditCard())
            && (!bcodeMapper.IsLoyaltyProgram())      // @@@001
            && (!IsBankTransaction(transInfo.Type)))
        {
          continue;     // transaction unknown (to be ignored here)
        }

        bAdded = true;
        AddSegmentElem(transInfo, xmlElemSegments);

        if (transInfo.Type == "HISALS")
        {
          bMatch_HISALS = true;
        }
        else if (transInfo.Type == "HIKAZS")
        {
          bMatch_HIKAZS = true;
        }
        else if (transInfo.Type == "DIKKSS")
        {
          bMatch_DIKKSS = true;
        }
        else if (transInfo.Type == "DIKKUS")
        {
          bMatch_DIKKUS = true;
        }
        else if (transInfo.Type == "HICCSS")
        {
          bMatch_HICCSS = true;
        }
        else if (transInfo.Type == "HIAOMS")
        {
          bMatch_HIAOMS = true;
        }
      }
      // bAddSegHISALS is always true, so each test means: add the pseudo-segment when the real one
      // is missing but its partner was listed. DIKKSS brings HISALS, DIKKUS brings HIKAZS, and
      // HICCSS brings HIAOMS; for example, a card scraper listing DIKKSS but not HISALS gets a
      // HISALS pseudo-segment.
      if (!bMatch_HISALS
          && bMatch_DIKKSS == bAddSegHISALS)
      {
        AddPseudoSegmentElem("HISALS", xmlElemSegments);
      }

      if (!bMatch_HIKAZS
          && bMatch_DIKKUS == bAddSegHISALS)
      {
        AddPseudoSegmentElem("HIKAZS", xmlElemSegments);
      }

      if (!bMatch_HIAOMS
          && bMatch_HICCSS == bAddSegHISALS)
      {
        AddPseudoSegmentElem("HIAOMS", xmlElemSegments);
      }

      return bAdded;
    }

    /// <summary>
    /// Any status other than Success, Warning or Error maps to SUCCESS through the initial value.
    /// </summary>
    protected string MessageStatusToString(BACMessageStatus eMessageStatus)
    {
      string sValue = "SUCCESS";
      switch (eMessageStatus)
      {
        case BACMessageStatus.Success:
          sValue = "SUCCESS";
          break;
        case BACMessageStatus.Warning:
          sValue = "WARNING";
          break;

        case BACMessageStatus.Error:
          sValue = "ERROR";
          break;
      };
      return sValue;
    }

    /// <summary>
    /// Writes the value into the connection's first UserID parameter and returns false without any
    /// change when there is none; the two setters below work the same way for UserID plus a number
    /// and for CustomerID.
    /// </summary>
    protected bool SetContactParameterUserID(BACBankConnection bacBankConnection, string sValue)
    {
      bool bSet = false;
      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == "UserID")
        {
          bSet = true;
          bacContactParam.Value = sValue;
          break;
        }
      }
      return bSet;
    }

    protected bool SetContactParameterUserIDSplit(BACBankConnection bacBankConnection, int iNum, string sValue)
    {
      bool bSet = false;
      string sParameterUserIDN = "";

      sParameterUserIDN = "UserID";
      sParameterUserIDN = sParameterUserIDN + iNum.ToString(CultureInfo.InvariantCulture);

      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == sParameterUserIDN)
        {
          bSet = true;
          bacContactParam.Value = sValue;
          break;
        }
      }
      return bSet;
    }

    protected bool SetContactParameterCustomerID(BACBankConnection bacBankConnection, string sValue)
    {
      bool bSet = false;
      BACContactParameter[] bacContactParams = bacBankConnection.Parameters;
      for (int i=0; i < bacContactParams.Length; i++)
      {
        BACContactParameter bacContactParam = bacContactParams[i];
        if (bacContactParam.ID == "CustomerID")
        {
          bSet = true;
          bacContactParam.Value = sValue;
          break;
        }
      }
      return bSet;
    }

    /// <summary>
    /// The absolute path finds PIN anywhere in the document, even when the search starts at the
    /// root element. For the one bank code tested here, a non-empty PARAMETER2 is packed with the
    /// PIN: PIN 1234 and PARAMETER2 ab give ;1234;ab;. For any other code, or when PARAMETER2 is
    /// empty, the PIN is returned unchanged.
    /// </summary>
    protected string ExtractPIN(XmlDocument xmlAccountInfo, string sBankCode)
    {
      const string cSeparator = ";";

      string sPIN = "";
      sPIN = XmlDataHelper.GetNodeText(xmlAccountInfo.DocumentElement, "//ACCOUNT_INFO/PIN", "");

      if (sBankCode == "50220500")
      {
        string sParam2 = XmlDataHelper.GetNodeText(xmlAccountInfo, "//ACCOUNT_INFO/PARAMETER2", "");
        if (!string.IsNullOrEmpty(sParam2))
        {
          sPIN = cSeparator + sPIN + cSeparator + sParam2 + cSeparator;
        }
      }
      return sPIN;
    }

    /// <summary>
    /// Disposes the dialog, the security object and the contact in that order, each only if it
    /// implements IDisposable, and nulls each field. m_accountType and the data provider are left
    /// as they are, and with no session the call does nothing.
    /// </summary>
    private void DelSessionMembers()
    {
      IDialog iDialog;
      IBACSecurity iBacSecurity;
      BACContact bacContact;

      iDialog = m_iDialog;
      if (null != iDialog)
      {
        System.IDisposable iDispDialog = iDialog as System.IDisposable;
        if (null != iDispDialog)
        {
          iDispDialog.Dispose();
        }
        m_iDialog = null;
      }

      iBacSecurity = m_iBacSecurity;
      if (null != iBacSecurity)
      {
        System.IDisposable iDispBacSecurity = iBacSecurity as System.IDisposable;
        if (null != iDispBacSecurity)
        {
          iDispBacSecurity.Dispose();
        }
        m_iBacSecurity = null;
      }

      bacContact = m_bacContact;
      if (null != bacContact)
      {
        System.IDisposable iDispBacContact = bacContact as System.IDisposable;
        if (null != iDispBacContact)
        {
          iDispBacContact.Dispose();
        }
        m_bacContact = null;
      }
    }
    #endregion Class Management Methods

    #region Class Management Static Members

    // @@@001 begin
    private static string[] _arrBankTransaction = new string[] {
        "HIBPA", "HITANS", "HISALS", "HIKAZS", "HIUEBS",
        "HISUBS", "HITUES", "HIDABS", "HIDAES", "HIDANS", "HIDALS",
        "HIAOMS", "HICCSS", "HICCMS", "HICSES",
        "HICDBS", "HICDES", "HICDNS", "HICDLS" };

    /// <summary>
    /// The three transaction lists are matched exactly by IsBankTransaction, IsCCardTransaction and
    /// IsLoyaltyProgramTransaction. DIKKSS and DIKKUS appear only in the credit-card list and
    /// HICCSS only in the bank list, which decides which pseudo-segments AddBankTransactionSegments
    /// can add.
    /// </summary>
    private static string[] _arrCCardTransaction = new string[] {
        "HIBPA", "HISALS", "HIKAZS", "DIKKSS", "DIKKUS" };

    /// <summary>
    /// _arrAccountSegments below is used only by SignOnDialog to recognise segments that describe
    /// accounts.
    /// </summary>
    private static string[] _arrLoyaltyProgTransaction = new string[] {
        "HIBPA", "HISALS", "HIKAZS" };
    // @@@001 end

    private static string[] _arrAccountSegments = new string[] {
        "HIUPD", "DKKKU2", "HIVISC", "HITAB", "HKKTU", "HIKAZ", "HIWPA" };

    #endregion Class Management Static Members

    #region IDisposable Members
    /// <summary>
    /// Only the disposing path signs off; with false nothing happens.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.ReleaseSession();
      }
    }

    /// <summary>
    /// Signs off any open session. SignOffDialog wraps and rethrows non-application exceptions, so
    /// Dispose can throw ApplicationException.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
	} // BacNetModule
}
