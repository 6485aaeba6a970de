/*
 * Base for scrapers that fetch loyalty-account balance and turnover data as XML and turn it into
 * BACLoyalityBalance and BACLoyalityTurnover arrays. Execute is the entry point: depending on the
 * target type and host it either forwards the request to a server page through ExecuteOnCustomUrl,
 * or traces the masked request to the ticket, calls the subclass's Balance or Turnover by
 * transaction name and traces the XML reply. Subclasses build replies carrying a Status block via
 * AppendStatus, which ParseBalance and ParseTurnover check before extracting entries. The ticket
 * captured at construction is shared by tracing and remote calls.
 */
namespace VELSAFEN.Web.Scraper
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Configuration;
  using System.Net.Configuration;
  using System.Reflection;
  using System.Web;
  using System.Xml;

  using VELSAFEN.Net;

  public abstract class Target : HtmlAgilityPackExtensions.HtmlWebScraper
  {
    // Status codes and texts of the replies' Status block, and the element names of a reply.
    public const string STATUS_OK = "OK";
    public const string STATUS_ERROR = "Error";
    public const string MESSAGE_OK = "Datenabruf erfolgreich";
    public const string MESSAGE_NOTRANS = "Keine Umsätze vorhanden";
    /// <summary>
    /// Value written into IsWrongLogin that ParseBalance and ParseTurnover treat as a failed login,
    /// throwing a WrongPassword status exception.
    /// </summary>
    public const string ERROR_LOGIN_NOT_GOOD = "0";
    public const string ERROR_GENERIC = "1";
    public const string LPXP_POINTS = "Points";
    public const string LPXP_CURRENCY = "Currency";
    public const string LPXA_CURRENCY = "Currency";
    public const string LPXP_TRANSACTION = "Transaction";
    public const string LPXP_DESCRIPTION = "Description";
    public const string LPXP_DATE = "Date";
    public const string LPXP_COMMENTS1 = "Comments1";
    public const string LPXP_AMOUNT = "Amount";

    // Fields
    private IntPtr _parentHandle;
    public abstract string ID { get; }
    public abstract string Name { get; }
    /// <summary>
    /// Operations the subclass offers; Execute only dispatches the names "Balance" and "Turnover".
    /// </summary>
    public abstract List<Transaction> Transactions { get; }

    #region Constructor

    /// <summary>
    /// Timeout is assigned on the HtmlWeb type rather than on an instance. The ticket is read once
    /// from BACBanking here, so a later change to BACBanking.Ticket is not seen by this instance.
    /// </summary>
    public Target()
    {
      HtmlAgilityPack.HtmlWeb.Timeout = BACConfig.Timeout;
      this.Ticket = BACBanking.Ticket;
    }

    #endregion

    /// <summary>
    /// Gets or sets the parent window handle.
    /// </summary>
    public IntPtr ParentHandle
    {
      get { return this._parentHandle; }
      set { this._parentHandle = value; }
    }

    /// <summary>
    /// Returns null unless overridden; the tracing path in Execute enumerates this list to record
    /// each parameter, so overrides return the parameters the target reads from the hashtable.
    /// </summary>
    public virtual List<ParameterInfo> Parameters
    {
      get { return null; }
    }

    /// <summary>
    /// Overrides fetch the balance and return it as an XML reply string; Execute calls this for
    /// transaction name "Balance".
    /// </summary>
    public virtual string Balance(Hashtable parameters)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// A null reply gives an empty array; otherwise the XML is parsed, its Status checked, and each
    /// Balance element with children yields up to two entries.
    /// </summary>
    public virtual BACLoyalityBalance[] ParseBalance(string result)
    {
      List<BACLoyalityBalance> loyalityBalances = new();
      if (result != null)
      {
        XmlDocument doc = new();
        doc.LoadXml(result);

        // The wrong-login check comes before CheckStatusCode, so IsWrongLogin "0" is reported as
        // WrongPassword ahead of the general status check.
        XmlElement _XmlElement = doc.DocumentElement.SelectSingleNode("Status") as XmlElement;
        if (_XmlElement != null)
        {
          XmlElement iss = _XmlElement.SelectSingleNode("IsWrongLogin") as XmlElement;
          if (iss != null)
          {
            if (iss.InnerText.Equals("0"))
              throw new BankProtocol.BankStatusException("WrongPassword", "Die Anmeldedaten sind nicht korrekt!");
          }
        }

        #region Failure

        BACStorage.CheckStatusCode(doc);

        #endregion

        // Balance elements are matched at any depth; those without children are skipped.
        XmlNodeList xmlNodeList = doc.SelectNodes("//Balance");
        foreach (XmlNode xmlNode in xmlNodeList)
        {
          if (xmlNode.HasChildNodes)
          {
            string date = string.Empty;
            string info = string.Empty;
            string unit = string.Empty;
            string cardNumber = string.Empty;

            // When several date elements appear, the last in document order wins; a CardNumber
            // element also overwrites date with its own Date child.
            foreach (XmlElement currentXmlNode in xmlNode.ChildNodes)
            {
              switch (currentXmlNode.Name)
              {
                case "Date":
                case "BalanceDate":
                case "ActiveDate":
                  date = currentXmlNode.InnerText;
                  break;

                case "Unit":
                  unit = currentXmlNode.InnerText;
                  break;

                case "Label":
                  info = currentXmlNode.InnerText;
                  break;

                case "CardNumber":
                  cardNumber = currentXmlNode.GetAttribute("Number");
                  date = Tools.GetNodeString(currentXmlNode, "Date");
                  break;
              }
            }

            // Example: Unit "Punkte" with Label "1200" adds only the second entry, ("1200",
            // "Punkte ()", cardNumber); any other unit adds the dated entry too.
            if (!unit.Equals("Punkte"))
              loyalityBalances.Add(new BACLoyalityBalance(date, unit, cardNumber));

            if (info.Length != 0)
              loyalityBalances.Add(new BACLoyalityBalance(info, unit + " ()", cardNumber));
          }
        }
      }

      return loyalityBalances.ToArray();
    }

    public virtual string Turnover(Hashtable parameters)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Same Status handling as ParseBalance; each Turnover, or Entry, element with children becomes
    /// one BACLoyalityTurnover of date, unit, combined labels and redeem name.
    /// </summary>
    public virtual BACLoyalityTurnover[] ParseTurnover(string result)
    {
      List<BACLoyalityTurnover> loyalityTurnovers = new();
      if (result != null)
      {
        XmlDocument doc = new();
        doc.LoadXml(result);

        XmlElement _XmlElement = doc.DocumentElement.SelectSingleNode("Status") as XmlElement;
        if (_XmlElement != null)
        {
          XmlElement iss = _XmlElement.SelectSingleNode("IsWrongLogin") as XmlElement;
          if (iss != null)
          {
            if (iss.InnerText.Equals("0"))
              throw new BankProtocol.BankStatusException("WrongPassword", "Die Anmeldedaten sind nicht korrekt!");
          }
        }

        #region Failure

        BACStorage.CheckStatusCode(doc);

        #endregion

        // Replies without Turnover elements fall back to Entry elements.
        XmlNodeList xmlNodeList = doc.SelectNodes("//Turnover");
        if (xmlNodeList.Count == 0)
        {
          xmlNodeList = doc.SelectNodes("//Entry");
        }

        foreach (XmlNode xmlNode in xmlNodeList)
        {
          if (xmlNode.HasChildNodes)
          {
            string date = "";
            string time = "";
            string info = "";
            string info2 = "";
            string info3 = "";
            string unit = "";

            // Booking, OrderDate and OrderTime all write date, so the last one present wins; Date
            // and RedeemLabel accumulate into info2 with ", " separators.
            foreach (XmlNode currentXmlNode in xmlNode.ChildNodes)
            {
              switch (currentXmlNode.Name)
              {
                case "Booking":
                  date = currentXmlNode.InnerText;
                  break;

                case "OrderDate":
                  date = currentXmlNode.InnerText;
                  break;

                case "Date":
                  info2 = info2 + currentXmlNode.InnerText + ", ";
                  break;

                case "OrderTime":
                  date = currentXmlNode.InnerText.Replace(".000", "");
                  break;

                case "ActionDate":
                  time += currentXmlNode.InnerText;
                  break;

                case "SettlementDate":
                  unit = currentXmlNode.InnerText;
                  break;

                // SpecificMeasure fills unit only while it is still empty, but a later
                // SettlementDate still overwrites it.
                case "SpecificMeasure":
                  if (unit.Length == 0)
                  {
                    unit = currentXmlNode.InnerText;
                  }

                  break;

                case "StoreLabel":
                  info = info + currentXmlNode.InnerText + ", ";
                  break;

                case "RedeemLabel":
                  info2 = info2 + currentXmlNode.InnerText + ", ";
                  break;

                case "RedeemName":
                  info3 = currentXmlNode.InnerText;
                  break;
              }
            }

            // info and time reach the output only through this truncation. Example: info2 400
            // chars, info 20, time 10 gives a 347-char slice and a result of 20+347+10 = 377
            // chars.
            if (info2.Length > 378)
            {
              info2 = info + info2.Substring(0, 378 - info.Length - time.Length - 1) + time;
            }

            loyalityTurnovers.Add(new BACLoyalityTurnover(date, unit, info2, info3, ""));
          }
        }
      }
      return loyalityTurnovers.ToArray();
    }

    /// <summary>
    /// Executes the target with the specified transaction.
    /// </summary>
    public string Execute(Transaction transaction, Hashtable parameters)
    {
      // xml stays null until one of three paths sets it: a remote call for PayPal, a remote call
      // for Payback, or the local Balance/Turnover dispatch.
      string xml = null;

      // PayPal goes remote only on a runtime with major version below 4, outside the console and
      // in service mode.
      if (this is PaypalTarget && Environment.Version.Major < 4 && !BACRemoteDialog.IsRunningInConsole() && BACConfig.RunningOnService)
      {
        try
        {
          string serverPath = "";

          if (this is PaypalTarget)
            serverPath = "Server/Banking/Scraper/VELSAFEN.Web.Scraper.PaypalTarget.aspx";

          xml = this.ExecuteOnCustomUrl(transaction, parameters, serverPath);
        }
        catch (Exception exn)
        {
          // The failure is traced when a ticket exists, then rethrown unchanged.
          if (this.Ticket != null)
          {
            this.Ticket.Trace(BACMonitorTraceLevel.Error, "Target.Execute", exn);
          }

          throw;
        }
      }
      else if (this is PaybackTarget && !BACRemoteDialog.IsRunningInConsole() && !BACConfig.RunningOnService)
      {
        // Payback goes remote only outside the console and outside service mode, the opposite
        // service condition from PayPal.
        try
        {
          string serverPath = "";

          if (this is PaybackTarget)
            serverPath = "Server/Banking/Scraper/VELSAFEN.Web.Scraper.PaybackTarget.aspx";

          xml = this.ExecuteOnCustomUrl(transaction, parameters, serverPath);
        }
        catch (Exception exn)
        {
          if (this.Ticket != null)
          {
            this.Ticket.Trace(BACMonitorTraceLevel.Error, "Target.Execute", exn);
          }

          throw;
        }
      }
      else
      {
        if (string.IsNullOrEmpty(xml))
        {
          if (this.Ticket != null)
          {
            // Builds Message/TargetTypeName/TransactionName with a Parameters child for tracing;
            // this trace only happens on the local path.
            XmlDocument entryXmlDocument = new();
            entryXmlDocument.LoadXml("<Message/>");

            XmlElement targetXmlElement = Tools.SetNodeString(entryXmlDocument.DocumentElement, this.GetType().Name);
            XmlElement transactionXmlElement = Tools.SetNodeString(targetXmlElement, transaction.Name);

            if (this.Parameters.Count > 0)
            {
              XmlElement parametersXmlElement = Tools.SetNodeString(transactionXmlElement, "Parameters");

              foreach (ParameterInfo parameterInfo in this.Parameters)
              {
                // Values are looked up by ParameterInfo.ID; a missing value gives an element
                // without a value, and a password is replaced by one asterisk per character, so
                // "abc" is traced as "***".
                string value = (string)parameters[parameterInfo.ID];
                if (value == null)
                {
                  Tools.SetNodeString(parametersXmlElement, parameterInfo.ID);
                }
                else if (parameterInfo.IsPassword)
                {
                  string maskedValue = "";

                  foreach (char c in value)
                  {
                    maskedValue += "*";
                  }

                  Tools.SetNodeString(parametersXmlElement, parameterInfo.ID, maskedValue);
                }
                else
                {
                  Tools.SetNodeString(parametersXmlElement, parameterInfo.ID, value);
                }
              }
            }

            if (transaction.AdditionalParameters != null && transaction.AdditionalParameters.Count > 0)
            {
              XmlElement additionalparametersXmlElement =
                Tools.SetNodeString(transactionXmlElement, "AdditionalParameters");

              foreach (ParameterInfo parameterInfo in transaction.AdditionalParameters)
              {
                string value = (string)parameters[parameterInfo.ID];
                if (value == null)
                {
                  Tools.SetNodeString(additionalparametersXmlElement, parameterInfo.ID);
                }
                else
                {
                  // Additional password parameters are traced as the fixed text "(masked)", hiding
                  // their length as well.
                  Tools.SetNodeString(
                    additionalparametersXmlElement,
                    parameterInfo.ID,
                    parameterInfo.IsPassword ? "(masked)" : value);
                }
              }
            }

            this.Ticket.Trace(BACMonitorTraceLevel.Information, BACTrace.TransformXml(entryXmlDocument.OuterXml), "MESSAGE");
          }

          try
          {
            // Any other transaction name leaves xml null.
            switch (transaction.Name)
            {
              case "Balance":
                xml = this.Balance(parameters);
                break;

              case "Turnover":
                xml = this.Turnover(parameters);
                break;
            }
          }
          catch (ErrorTypes.BankErrorException ex)
          {
            // Reset runs on every failure before the exception leaves; bank errors are wrapped in
            // a BACException with customer code "10001", while other exceptions pass through
            // unchanged.
            this.Reset();
            throw new BACException("Bei der Datenübermittlung ist ein Übertragungsfehler aufgetreten: " + ex.Message + ".\r\nBitte versuchen Sie es nochmals!", ex) { ErrorCustomerText = "10001" };
          }
          catch (Exception)
          {
            this.Reset();
            throw;
          }

          if (this.Ticket != null)
          {
            XmlDocument resultEntryXmlDocument = new();
            // The reply is imported whole beneath Message/TargetTypeName/TransactionName, so the
            // trace shows it in the context of the request.
            resultEntryXmlDocument.LoadXml(xml);

            XmlDocument entryXmlDocument = new();
            entryXmlDocument.LoadXml("<Message/>");

            XmlElement resultXmlElement = Tools.SetNodeString(Tools.SetNodeString(entryXmlDocument.DocumentElement, this.GetType().Name), transaction.Name);
            resultXmlElement.AppendChild(entryXmlDocument.ImportNode(resultEntryXmlDocument.DocumentElement, true));

            this.Ticket.Trace(BACMonitorTraceLevel.Information, BACTrace.TransformXml(entryXmlDocument.OuterXml), "MESSAGE");
          }
        }
      }

      // Returns the remote reply, the local reply or null.
      return xml;
    }

    internal static bool IsEntryAssemblyMatch()
    {
      // GetEntryAssembly returns null when the process was started from unmanaged code; that case
      // counts as no match.
      Assembly entryAssembly = Assembly.GetEntryAssembly();
      if (entryAssembly == null)
      {
        return false;
      }
      // Matches by substring of the full name, so any entry assembly containing "VELSAFEN.Shell"
      // counts.
      return entryAssembly.FullName.Contains("VELSAFEN.Shell");
    }

    /// <summary>
    /// Wraps the server path, transaction name and request parameters in a Message document and
    /// sends it through BACRemoteDialog with this target's ticket, returning the reply string.
    /// </summary>
    internal string ExecuteOnCustomUrl(Transaction transaction, Hashtable parameters, string serverPath)
    {
      XmlDocument document = new();
      document.LoadXml("<Message/>");
      XmlElement element = Tools.SetNodeString(Tools.SetNodeString(document.DocumentElement, serverPath), transaction.Name);
      if (parameters.Count > 0)
      {
        XmlElement element2 = Tools.SetNodeString(element, "Parameters");
        // Every hashtable entry is sent, not only the declared Parameters; null values use the
        // overload without a value.
        foreach (string key in parameters.Keys)
        {
          string nodeValue = (string)parameters[key];
          if (nodeValue == null)
          {
            Tools.SetNodeString(element2, key);
          }
          else
          {
            Tools.SetNodeString(element2, key, nodeValue);
          }
        }
      }
      return new BACRemoteDialog() { Ticket = base.Ticket }.ExecuteTarget(document);
    }

    protected static void AppendStatus(XmlDocument xmlDocument, string statusCode, string statusText)
    {
      AppendStatus(xmlDocument, statusCode, statusText, null);
    }

    /// <summary>
    /// Appends Status with StatusCode, StatusText and optionally IsWrongLogin under the root, the
    /// shape the parsers read. Passing ERROR_LOGIN_NOT_GOOD makes them throw WrongPassword. Each
    /// call adds another Status element; the parsers read only the first.
    /// </summary>
    protected static void AppendStatus(XmlDocument xmlDocument, string statusCode, string statusText, string isWrongLoginParam)
    {
      XmlElement documentElement = xmlDocument.DocumentElement;
      XmlNode newChild = xmlDocument.CreateElement("Status");
      documentElement.AppendChild(newChild);

      newChild.AppendChild(xmlDocument.CreateElement("StatusCode")).InnerText = statusCode;
      newChild.AppendChild(xmlDocument.CreateElement("StatusText")).InnerText = statusText;

      if (isWrongLoginParam != null)
      {
        newChild.AppendChild(xmlDocument.CreateElement("IsWrongLogin")).InnerText = isWrongLoginParam;
      }
    }

    /// <summary>
    /// Returns true only when the assembly, the internal settings type, its Section instance and
    /// the private field are all found and the field is set; a null at any step returns false with
    /// nothing changed. The field lives on the shared Section instance, so the setting applies
    /// process-wide.
    /// </summary>
    protected static bool SetAllowUnsafeHeaderParsing20(bool allow)
    {
      //Get the assembly that contains the internal class
      Assembly aNetAssembly = Assembly.GetAssembly(typeof(SettingsSection));
      if (aNetAssembly != null)
      {
        //Use the assembly in order to get the internal type for the internal class
        Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
        if (aSettingsType != null)
        {
          //Use the internal static property to get an instance of the internal settings class.
          //If the static instance isn't created allready the property will create it for us.
          object anInstance = aSettingsType.InvokeMember("Section",
                                                         BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

          if (anInstance != null)
          {
            //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
            FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
            if (aUseUnsafeHeaderParsing != null)
            {
              aUseUnsafeHeaderParsing.SetValue(anInstance, allow);
              return true;
            }
          }

        }
      }
      return false;
    }

  }
}
