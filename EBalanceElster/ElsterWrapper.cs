using System.Reflection;

namespace EBalanceElster
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using System.Xml.Linq;
  using EBalanceCommon.Controls;
  using EBalanceCommon.Tools;
  using EBalanceData;
  using EBalanceData.Common;
  using EBalanceData.Configuration;
  using EBalanceData.Elster;
  using EBalanceData.Extensions;
  using EBalanceData.Model;
  using EBalanceData.Repositories;
  using EBalanceWriter;
  using Lannetra.Components.Elster.Interfaces;
  using Lannetra.Components.Elster.Objects;
  using Lannetra.Components.ElsterInterfaces.V2;
  using Lannetra.Components.ElsterObjects;
  using IElsterController = Lannetra.Components.ElsterInterfaces.V2.IElsterController;
  using Valvavel.Core.Diagnostics.Logging;

  /// <summary>
  /// EBalanceElster Wrapper
  /// </summary>
  public static class ElsterWrapper
  {
    #region Private Fields

    private static bool _sendViaElsterExe = true;

    private static XDocument _xmlElsterReport;

    private static XDocument _xmlElsterMetaData;

    private static XDocument _xmlEBalanceXbrl;

    private static XNamespace _namespaceEbilanz = "http://rzf.fin-nrw.de/RMS/EBilanz/2009/XMLSchema";

    private static XNamespace _namespaceInstance = "http://www.xbrl.org/2003/instance";

    private static XNamespace _namespaceXsi = "http://www.w3.org/2001/XMLSchema-instance";

    private static IElsterMain _elster;

    private static readonly Logger _log = LogManager.GetCurrentClassLogger();

    #endregion

    #region Private Properties

    /// <summary>
    /// Gets the elster from report content
    /// </summary>
    private static IElsterMain Elster
    {
      get
      {
        // The object is cached on first use; CreateElsterReportData resets it when it loads the
        // report again.
        if (_elster != null)
        {
          return _elster;
        }

        // xml extrahieren
        string elsterData = _xmlElsterReport.ToString();

        // Auslesen des Elster-Objekts 
        // Das passiert weil wir Elster abhängig von der Ausführungsumgebung (MSXML bzw. Managed Code) machen können
        elsterData = elsterData.Replace("xmlns:el", "xmlns");

        // Vetaltl beseitigen (Damit es klappt)
        int index = elsterData.IndexOf("<Elster", StringComparison.CurrentCulture);
        // Everything before the first "<Elster" is cut off, such as a declaration or an outer
        // wrapper. At index 0 the text is already correct; at -1 it is left unchanged.
        if (index > 0)
        {
          elsterData = elsterData.Substring(index);
        }

        // IElsterMain erstellen
        using (MemoryStream stream = new MemoryStream(Helper.GetBytes(elsterData)))
        {
          // The cast yields null if the deserialized object is not an IElsterMain. Callers then
          // fail on member access, and SendData catches that as an exception.
          _elster = Helper.DeserializeEbalance(stream) as IElsterMain;
        }

        return _elster;
      }
    }

    /// <summary>
    /// Gets a value indicating whether [use elster app adapter] (ELSTER) zur Verfügung steht
    /// </summary>
    /// <value><c>true</c> wenn ElsterAppAdapter/ELSTER-Zentrale (ELSTER) zur Verfügung steht; otherwise, <c>false</c>.</value>
    private static bool UseElsterAppAdapter
    {
      get
      {
        string status = RegistryTool.GetEntry(true, "EBilanz\\Optionen", "UseElsterAppAdapter", "1");
        // Accepted true values are "1" or "true" in any case; any other value selects the direct
        // sending path.
        return
          status.Equals("1") ||
          status.Equals("true", StringComparison.CurrentCultureIgnoreCase);
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// shows a message
    /// </summary>
    /// <param name="text">text to show</param>
    /// <param name="bError">true, if it is an error message</param>
    private static void ShowMessage(string text, bool bError)
    {
      CustomMessageBox.Show(text, FilesManager.GetApplicationName(), MessageBoxButtons.OK, bError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
    }

    /// <summary>
    /// erzeugt die Datei, die an ELSTER zu übertragen ist
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    /// <returns>Erfolgsmeldung</returns>
    private static bool CreateElsterReportData(IntPtr parentWindow)
    {
      // ElsterActuality prüfen
      if (IsElsterUpToDate(parentWindow) == false)
      {
        return false;
      }

      // Daten aus Lannetra.vast-ElsterMeta.xml holen
      _xmlElsterMetaData = FilesManager.GetElsterMetaData();
      if (_xmlElsterMetaData == null)
      {
        ShowMessage("Die Datei\n" + FilesManager.GetElsterMetaDataFileName() + "\nist nicht vorhanden.", true);
        return false;
      }

      // Daten aus Lannetra.vast-ElsterReport.xml holen
      _xmlElsterReport = FilesManager.GetElsterReportData();
      _elster = null;
      if (_xmlElsterReport == null)
      {
        ShowMessage("Die Datei\n" + FilesManager.GetElsterReportDataFileName() + "\nist nicht vorhanden.", true);
        return false;
      }

      // Testmerker für NRW setzen
      if (IsTestmerkerSending())
      {
        XElement testmerker = _xmlElsterReport.Root.Descendants("Testmerker").FirstOrDefault();
        if (testmerker != null)
        {
          // Testdaten für die XForm an RZF --> Nutzdaten-Ticket wird mit "1" beginnen
          testmerker.Value = "700000004";
        }
      }

      // der xml Anteil
      _xmlEBalanceXbrl = EBalanceWriter.Writer.CreateReport();

      if (_xmlEBalanceXbrl != null)
      {
        // Alten Datensatz ersetzen
        XElement xmlOldXbrl = _xmlElsterReport.Root.Descendants("xbrl").FirstOrDefault();
        if (xmlOldXbrl == null)
        {
          // Namespace-Variante
          xmlOldXbrl = _xmlElsterReport.Root.Descendants(_namespaceInstance + "xbrl").FirstOrDefault();
          if (xmlOldXbrl == null)
          {
            ShowMessage("Die Datei\n" + FilesManager.GetElsterReportDataFileName() + "\nist fehlerhaft.", true);
            return false;
          }
        }

        // The new XBRL root is moved into the report in place of the old one. If the old element
        // had no parent, it is removed and nothing is inserted.
        XElement xmlNewXbrl = _xmlEBalanceXbrl.Root;
        XElement xmlParent = xmlOldXbrl.Parent;
        // The old element is looked up first without a namespace and then with the XBRL instance
        // namespace, because report files may use either form.
        xmlOldXbrl.Remove();
        if (xmlParent != null)
        {
          xmlParent.Add(xmlNewXbrl);
        }

        // Both updates read _xmlEBalanceXbrl and _xmlElsterReport/_xmlElsterMetaData. They must
        // therefore run after the XBRL has been inserted and both files have been loaded.
        UpdateElsterReport();
        UpdateElsterMetaData();
      }

      return true;
    }

    /// <summary>
    /// Replace the values for Steuernr and Datum Stichtag in the Elster report with the values from the e-Bilanz
    /// </summary>
    private static void UpdateElsterReport()
    {
      // get the data of the EBalance report
      // get the Bilanzstichtag from the EBalance
      XElement xmlBilanzstichtag = _xmlEBalanceXbrl.Descendants(_namespaceInstance + "instant").FirstOrDefault();

      // get the statement types "Sonderbilanz" and "Ergänzungsbilanz" from the EBalance
      XElement xmlStatementTypeSb = _xmlEBalanceXbrl.Descendants(GcdElementsRepository.Instance.GcdNamespace + "genInfo.report.id.statementType.tax.statementTypeTax.SB").FirstOrDefault();
      XElement xmlStatementTypeEb = _xmlEBalanceXbrl.Descendants(GcdElementsRepository.Instance.GcdNamespace + "genInfo.report.id.statementType.tax.statementTypeTax.EB").FirstOrDefault();

      // for these statement types the id numbers of the report are used, otherwise those of the company
      string idNoParent =
        (xmlStatementTypeSb != null && !XmlHelper.GetAttributeValueAsBool(xmlStatementTypeSb, _namespaceXsi, "nil")) ||
        (xmlStatementTypeEb != null && !XmlHelper.GetAttributeValueAsBool(xmlStatementTypeEb, _namespaceXsi, "nil"))
          ? "genInfo.report.id.accordingTo.idNo"
          : "genInfo.company.id.idNo";

      // get the fiscal regulator number from the EBalance: GCD 'genInfo.company.id.idNo.type.companyId.BF4'
      string sidType = "genInfo.company.id.idNo.type.companyId.BF4";
      XElement xmlIdNoType = _xmlEBalanceXbrl.Descendants(GcdElementsRepository.Instance.GcdNamespace + idNoParent).Descendants(GcdElementsRepository.Instance.GcdNamespace + sidType).FirstOrDefault();

      // get the data of the Elster report
      // get the Stichtag
      XElement xmlTestmerker = _xmlElsterReport.Descendants(_namespaceEbilanz + "stichtag").FirstOrDefault();

      // get the tax number in the Elster report
      XElement xmlStNr = _xmlElsterReport.Descendants("TransferHeader").Descendants("Ziel").FirstOrDefault();

      // get the fiscal regulator number in the Elster report
      XElement xmlFaNr = _xmlElsterReport.Descendants("Nutzdatenblock").Descendants("Empfaenger").FirstOrDefault();

      // change the data in both Elster files
      if (xmlBilanzstichtag != null && xmlIdNoType != null && xmlTestmerker != null && xmlStNr != null && xmlFaNr != null)
      {
        // XBRL dates become the compact form the Elster file expects, for example "2023-12-31"
        // becomes "20231231".
        string bilanzstichtag = xmlBilanzstichtag.Value.Replace("-", string.Empty);
        xmlTestmerker.SetValue(bilanzstichtag);
        // The Ziel element gets a value derived from the BF4 number by configuration, while
        // Empfaenger gets the BF4 number itself.
        xmlStNr.SetValue(EBalanceConfiguration.Instance.GetReceiverAimValue(xmlIdNoType.Value));
        xmlFaNr.SetValue(xmlIdNoType.Value);
      }
      else
      {
        _log.Error("Not found Elster Report data information in Elster data to replace with Bilanzstichtag from e-Bilanz");
      }
    }

    /// <summary>
    /// Replace the values for EsDatVon, EsDatBis, Steuernr and Datum letzte Meldung in the Elster Meta Data file with the values from the e-Bilanz
    /// </summary>
    private static void UpdateElsterMetaData()
    {
      // get the data of the EBalance report
      // get the Bilanzstichtag from the EBalance
      XElement xmlBilanzstichtag = _xmlEBalanceXbrl.Descendants(_namespaceInstance + "instant").FirstOrDefault();

      // get the start date of the wirtschaftsjahr from the EBalance
      XElement xmlBilanzstart = _xmlEBalanceXbrl.Descendants(_namespaceInstance + "startDate").FirstOrDefault();

      // get the end date of the wirtschaftsjahr from the EBalance
      XElement xmlBilanzende = _xmlEBalanceXbrl.Descendants(_namespaceInstance + "endDate").FirstOrDefault();

      // get the company tax number ("Steuernummer") from the EBalance --> GCD 'genInfo.company.id.idNo.type.companyId.ST13'
      string sidType = "genInfo.company.id.idNo.type.companyId.ST13";
      XElement xmlIdNoType = _xmlEBalanceXbrl.Descendants(GcdElementsRepository.Instance.GcdNamespace + "genInfo.company.id.idNo").Descendants(GcdElementsRepository.Instance.GcdNamespace + sidType).FirstOrDefault();

      // get the data of the Elster report
      // get the EsDatVon in the Elster Meta Data file
      XElement xmlEsDatVon = _xmlElsterMetaData.Descendants("DatWVonJahr").FirstOrDefault();

      // get the EsDatBis in the Elster Meta Data file
      XElement xmlEsDatBis = _xmlElsterMetaData.Descendants("DatWBisJahr").FirstOrDefault();

      // get the Datum der letzten Meldung (letzter Bilanzstichtag)
      XElement xmlEsDatEnd = _xmlElsterMetaData.Descendants("DatEndElsA").FirstOrDefault();

      // get the tax number in the Elster Meta Data file
      XElement xmlSteuerNr = _xmlElsterMetaData.Descendants("SteuerNr").FirstOrDefault();

      // change the data in the Elster Meta Data file
      if (xmlBilanzstichtag != null && xmlBilanzstart != null && xmlBilanzende != null && xmlIdNoType != null && xmlEsDatVon != null && xmlEsDatBis != null && xmlEsDatEnd != null && xmlSteuerNr != null)
      {
        string bilanzstichtag = xmlBilanzstichtag.Value.Replace("-", string.Empty);
        // The start and end dates are shortened in the same way, for example "2023-01-01" becomes
        // "20230101".
        string bilanzstart = xmlBilanzstart.Value.Replace("-", string.Empty);
        string bilanzende = xmlBilanzende.Value.Replace("-", string.Empty);

        xmlEsDatVon.SetValue(bilanzstart);
        xmlEsDatBis.SetValue(bilanzende);
        xmlEsDatEnd.SetValue(bilanzstichtag);
        xmlSteuerNr.SetValue(xmlIdNoType.Value);
      }
      else
      {
        _log.Error("Not found Elster Meta Data information in Elster data to replace with Bilanzstichtag from e-Bilanz");
      }
    }

    /// <summary>
    /// Liest das Verzeichnis ELSTER-Zentrale ("Prog") aus der Registry aus
    /// </summary>
    /// <returns>Pfad für die Entwicklungsumgebung</returns>
    private static string GetElsterPath()
    {
      return RegistryTool.GetEntry(true, "Elektronische Steueranmeldung\\Verzeichnisse", "Prog", string.Empty);
    }

    /// <summary>
    /// Liest den Wert "InterruptSending" in der Registry aus.
    /// </summary>
    /// <returns>true, wenn der Öffner-Eintrag auf 1 gesetzt ist.</returns>
    private static bool IsInterruptSending()
    {
      // Only the exact value "1" enables it; a missing entry yields the empty default, which means
      // off.
      return RegistryTool.GetEntry(false, "EBalance", "InterruptSending", string.Empty) == "1";
    }

    /// <summary>
    /// Liest den Wert "TestmerkerSending" in der Registry aus.
    /// </summary>
    /// <returns>true, wenn der Eintrag auf 1 gesetzt ist.</returns>
    private static bool IsTestmerkerSending()
    {
      return RegistryTool.GetEntry(false, "EBalance", "TestmerkerSending", string.Empty) == "1";
    }

    /// <summary>
    /// Validiert die Daten über die Elster-Komponenten
    /// </summary>
    /// <returns>Leer, wenn die Daten gültig sind, sonst die Fehlerbeschreibung</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Jede Exception ist möglich.")]
    private static string ValidateData()
    {
      string details = string.Empty;

      try
      {
        using (IElsterAccessCreator accessCreator = InterfaceLocator.LoadInterface<IElsterAccessCreator>())
        {
          // Interrupt (Default NEIN, wenn gesetzt, dann Datei sichern und neu einlesen)
          if (IsInterruptSending())
          {
            // Debug path: the report is written to the working folder and loaded again, so edits
            // made to that file while the message box is open are what gets validated.
            string familyPath = Path.Combine(FilesManager.GetWorkingFolder(), "InterruptSendingEBalance.xml");
            _xmlElsterReport.Save(familyPath);

            ShowMessage("Die Datei zum Versenden wurde gespeichert.\n" + familyPath + "\n\nSie wird erneut eingelesen!!!", false);

            if (File.Exists(familyPath))
            {
              _xmlElsterReport = XDocument.Load(familyPath);
            }
          }

          string elsterData = _xmlElsterReport.ToString();
          IProcessResult processResult = accessCreator.CreateElsterExecuteOperation().ElsterValidate(elsterData);
          // Error code 0 means valid; the empty string is the success signal for ValidateReport's
          // callers.
          if (processResult.ErrorCode == 0)
          {
            return string.Empty;
          }

          StringBuilder builder = new StringBuilder();
          builder.AppendLine("ErrorCode: " + processResult.ErrorCode);
          builder.AppendLine("ErrorText: " + processResult.ErrorText);
          builder.AppendLine("ServerAnswer: " + processResult.ServerAnswer);
          builder.AppendLine("ServerResult: ");

          int errorNumber = 0;
          // The cast throws if ServerResult is of another type. That exception lands in the catch
          // below and becomes the returned detail text.
          IEricBearbeiteVorgang vorgang = (IEricBearbeiteVorgang)processResult.ServerResult;
          if (vorgang != null)
          {
            foreach (IFehlerRegelpruefungTyp fehler in vorgang.Items())
            {
              errorNumber++;
              builder.AppendLine();
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "lfde.Fehlernummer: {0}", errorNumber.ToString(CultureInfo.CurrentCulture)));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   FachlicheFehlerId: {0}", fehler.FachlicheFehlerId));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   Feldidentifikator: {0}", fehler.Feldidentifikator));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   LfdNrVordruck: {0}", fehler.LfdNrVordruck));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   Mehrfachzeilenindex: {0}", fehler.Mehrfachzeilenindex));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   Nutzdatenticket: {0}", fehler.NutzdatenTicket));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   PrivateKennnummer: {0}", fehler.PrivateKennnummer));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   RegelName: {0}", fehler.RegelName));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   Text: {0}", ReplaceIdWithName(fehler.Text)));
              builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "   Untersachbereich: {0}", fehler.Untersachbereich));
            }
          }

          details = builder.ToString();
        }
      }
      catch (Exception ex)
      {
        _log.Error("ElsterWrapper::ValidateData():" + ex.Message);
        details = "ElsterWrapper::ValidateData():" + ex.Message;
      }

      return details;
    }

    /// <summary>
    /// Ersetzt die Ids der Elemente im Text durch deren Namen
    /// </summary>
    /// <param name="text">Text mit Ids</param>
    /// <returns>Text mit Namen</returns>
    private static string ReplaceIdWithName(string text)
    {
      // Each quoted token in the error text is tried first as a GCD id, then as a GAAP id. For
      // example 'x' is looked up as "de-gcd_x" and "de-gaap-ci_x". Replace is a plain substring
      // replace, so the id text is replaced wherever it occurs in the message.
      foreach (Match match in Regex.Matches(text, "'(.*?)'"))
      {
        string id = match.Groups[1].Value;
        GcdElement gcdElement = GcdElementsRepository.Instance.GetGcdElement(string.Format(CultureInfo.CurrentCulture, "de-gcd_{0}", id), string.Empty);
        if (gcdElement != null)
        {
          text = text.Replace(id, gcdElement.Name);
        }
        else
        {
          // Fallback when the quoted token is not a GCD id: every "prefix:id[" fragment in the
          // text is tried, and "gcd:id" is replaced by the element name.
          foreach (Match gcdMatch in Regex.Matches(text, ":(.*?)\\["))
          {
            string gcdId = gcdMatch.Groups[1].Value;
            GcdElement gcdPrefixedElement = GcdElementsRepository.Instance.GetGcdElement(string.Format(CultureInfo.CurrentCulture, "de-gcd_{0}", gcdId), string.Empty);
            if (gcdPrefixedElement != null)
            {
              text = text.Replace("gcd:" + gcdId, gcdPrefixedElement.Name);
            }
          }
        }

        GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(string.Format(CultureInfo.CurrentCulture, "de-gaap-ci_{0}", id));
        if (gaapElement != null)
        {
          text = text.Replace(id, gaapElement.Name);
        }
      }

      return text;
    }

    /// <summary>
    /// Sendet die Daten über die Elster-Komponenten
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    /// <param name="guidOut">Guid der Bilanz</param>
    /// <returns>Erfolgsmeldung</returns>
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "parentWindow", Justification = "Will aus Kompatibilitätsgründen in der Signatur mitgegeben werden")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Nicht besser zu lösen")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Nicht besser zu lösen")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Jede Exception ist möglich.")]
    private static bool SendData(IntPtr parentWindow, ref string guidOut)
    {
      try
      {
        List<IElsterCase> cases = new List<IElsterCase>();
        IElsterController controller = InterfaceLocator.LoadInterface<IElsterController>();

        // Client-Info aus den Metadaten erstellen
        IClientInfo clientInfo = GetClientInfoFromMetadata(_xmlElsterMetaData);
        // The manufacturer id is taken from the deserialized report header, so the report must
        // already be loaded here.
        clientInfo.ProductInfo.HerstellerId = Elster.TransferHeader.HerstellerId;

        IElsterTaxCase taxCase = Elster as IElsterTaxCase;
        if (taxCase != null)
        {
          // The assessment year always comes from the tax case when there is one, overriding any
          // year in the metadata.
          if (clientInfo.VeranlagungsZeitraum == null)
          {
            clientInfo.VeranlagungsZeitraum = new VeranlagungsZeitraum { Year = taxCase.Year };
          }
          else
          {
            clientInfo.VeranlagungsZeitraum.Year = taxCase.Year;
          }
        }

        IElsterSchema schema;
        EBalanceCaseStatic.CreateSchemaInstance(clientInfo, 1, out schema);

        IElsterSending sending = controller.CreateElsterSending(ElsterTaxType.EBilanz, schema, clientInfo);
        sending.StartBlock(clientInfo);

        foreach (IElsterNutzdatenBlock block in Elster.NutzdatenBlockList)
        {
          foreach (INutzdatenItem item in block.NutzdatenItemList)
          {
            IElsterCase elsterCase = EBalanceCaseStatic.CreateInstance(item);
            if (elsterCase != null)
            {
              sending.AddCase(elsterCase);
              cases.Add(elsterCase);
            }
          }
        }

        // The commit result is passed back as text. CheckStatus and ExtractGuid receive this same
        // string later.
        Guid guid = sending.Commit(_sendViaElsterExe);
        guidOut = guid.ToString();
      }
      catch (Exception ex)
      {
        _log.Error("ElsterWrapper::SendData():" + ex.Message);
        return false;
      }

      return true;
    }
    #endregion

    #region send to ElsterAppAdapter (ELSTER-Zentrale)
    /// <summary>
    /// Liest den gewünschten Interface aus
    /// </summary>
    /// <param name="useDataServer">true --> DataServer; false --> AppAdaptor</param>
    /// <returns>Typ mit dem gewünschten Interface</returns>
    [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom", Justification = "Für spätere Erweiterungen (oder Sprache)")]
    public static Type GetInterface(bool useDataServer)
    {
      // Elster-Verzeichnisse ermitteln (Finanzamt, Programm und Daten)
      string elsterPath = GetElsterPath();

      // Datei laden
      string assemblyName = "Lannetra.Components.ElsterAppAdaptor.dll";
      string objectName = "Lannetra.Components.ElsterAppAdaptor.AppAdaptor";

      // The data server assembly is used for status and protocol calls; the adapter assembly is
      // used for the transfer itself. Both are loaded from the ELSTER program folder read from the
      // registry. If that entry is empty, the path is relative to the current directory.
      if (useDataServer)
      {
        assemblyName = "Tallatix.Elster.DataServer.dll";
        objectName = "Tallatix.Elster.DataServer.DataServer";
      }

      var assembly = Assembly.LoadFrom(Path.Combine(elsterPath, assemblyName));
      // Returns null if the type is not in the assembly; Activator.CreateInstance then throws in
      // the caller.
      return assembly.GetType(objectName);
    }

    /// <summary>
    /// erzeugt die Datei, die an ELSTER zu übertragen ist
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    /// <param name="guidOut">Guid der Bilanz</param>
    /// <returns>Erfolgsmeldung</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Jede Exception ist möglich.")]
    private static bool SendDataViaAppAdaptor(IntPtr parentWindow, ref string guidOut)
    {
      // dieser Programmteil
      string theMethod = "ElsterWrapper::SendDataViaAppAdaptor()";

      // Returnvariable
      bool bReturn = false;

      // Interrupt (Default NEIN, wenn gesetzt, dann Datei sichern und neu einlesen)
      if (IsInterruptSending())
      {
        // xml sichern und neu einlesen
        string familyPath = Path.Combine(FilesManager.GetWorkingFolder(), "InterruptSendingEBalance.xml");
        _xmlElsterReport.Save(familyPath);

        ShowMessage("Die Datei zum Versenden wurde gespeichert.\n" + familyPath + "\n\nSie wird erneut eingelesen!!!", false);

        // Daten aus Lannetra.vast-ElsterReport.xml holen
        _xmlElsterReport = FilesManager.GetElsterReportData();

        if (File.Exists(familyPath))
        {
          _xmlElsterReport = XDocument.Load(familyPath);
        }
      }

      // Das Typ-Objekt holen
      Type type = GetInterface(false);

      // Die Instanz von einer beliebigen Klasse laden
      object result = Activator.CreateInstance(type);

      // Die Methoden-Parameter einem Array hinzufügen.
      object[] methodParameters = new object[6];
      methodParameters[0] = _xmlElsterMetaData.ToString();
      methodParameters[1] = _xmlElsterReport.ToString();
      methodParameters[2] = parentWindow;

      try
      {
        // Nun die Methode aufrufen
        _log.Info(theMethod + ":SetData");
        type.InvokeMember("SetData", BindingFlags.InvokeMethod, null, result, methodParameters, CultureInfo.CurrentCulture);
      }
      catch (Exception ex)
      {
        _log.Error(theMethod + ":" + ex.Message);
      }

      // Überlässt mir die Schnittstelle schon eine Botschaft?
      guidOut = (string)methodParameters[3];

      // Fehlermeldung holen
      int iErrorCode = methodParameters[4] == null ? 1 : (int)methodParameters[4];
      string sErrorMessage = (string)methodParameters[5];

      // Gab es einen Fehler
      if (iErrorCode != 0)
      {
        ShowMessage("Fehler beim Übertragen der E-Bilanz!\n\nFehler Code:" + iErrorCode + "\nFehler Text: " + sErrorMessage + "\n\nMehr zu finden in der Elster Zentrale.", true);

        // Protokollierung des Fehlers
        _log.Warn(theMethod + ":" + sErrorMessage);
      }
      else
      {
        // Gab es einen DateiPfad
        if (!string.IsNullOrEmpty(guidOut))
        {
          // Wohlgemerkt noch nicht versendet, aber als Datei gespeichert
          bReturn = true;
        }
      }

      // Rückmeldung: true gibt an, dass alles i.O ist.
      return bReturn;
    }

    /// <summary>
    /// Hole den Status ab
    /// </summary>
    /// <param name="guidOut">die guid</param>
    /// <returns>true, wen der Vorgang abgeschlossen ist</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Jede Exception ist möglich.")]
    private static bool CheckStatus(string guidOut)
    {
      // dieser Programmteil
      string theMethod = "ElsterWrapper::CheckStatus()";

      // Returnvariable
      bool bReturn = false;

      // Das Typ-Objekt holen
      Type type = GetInterface(true);

      // Die Instanz von einer beliebigen Klasse laden
      object result = Activator.CreateInstance(type);

      // Die Methode aufrufen
      object[] methodParameters0 = new object[0];
      _log.Info(theMethod + ":Initialize");
      // Initialize is called outside the try, so an exception here propagates to
      // SendReportToElster's caller.
      type.InvokeMember("Initialize", BindingFlags.InvokeMethod, null, result, methodParameters0, CultureInfo.CurrentCulture);

      // Die Methoden-Parameter einem Array hinzufügen.
      object[] methodParameters = new object[3];
      methodParameters[0] = guidOut;

      try
      {
        // Nun die Methode aufrufen
        _log.Info(theMethod + ":GetStatus");
        type.InvokeMember("GetStatus", BindingFlags.InvokeMethod, null, result, methodParameters, CultureInfo.CurrentCulture);
      }
      catch (Exception ex)
      {
        _log.Error(theMethod + ":" + ex.Message);
      }

      // GetStatus writes the status into slot 1. A null there, for example after an exception, is
      // read as 1, which counts as finished, so the protocol step still runs.
      int iStatus = methodParameters[1] == null ? 1 : (int)methodParameters[1];
      switch (iStatus)
      {
        case 0:
          _log.Info(theMethod + ":Status=0 default");
          break;

        // Status 1, 3 and 4 all return true, so the caller goes on to attach the protocol even
        // after a rejection. Status 0, 2, 5 and unknown values return false, and sending stops.
        case 1:
          _log.Info(theMethod + ":Status=1 ready");
          bReturn = true;
          break;

        case 2:
          _log.Info(theMethod + ":Status=2 delayed");
          break;

        case 3:
          _log.Info(theMethod + ":Status=3 accepted");

          // Bilanz abgegeben
          ShowMessage("Sie haben die E-Bilanz erfolgreich versendet.\n\nDas Übertragungsprotokoll und weitere Dokumente finden Sie in der ELSTER-Zentrale.", false);
          bReturn = true;
          break;

        case 4:
          _log.Info(theMethod + ":Status=4 rejected");

          // Bilanz nicht akzeptiert
          ShowMessage("Das Versenden der E-Bilanz war nicht erfolgreich.\n\nBitte beachten Sie die Hinweise dazu in der ELSTER-Zentrale.", false);
          bReturn = true;
          break;

        case 5:
          _log.Info(theMethod + ":Status=5 protocol");
          break;

        default:
          _log.Info(theMethod + ":Status=unknown");
          break;
      }

      return bReturn;
    }

    /// <summary>
    /// Den Übertragungsprotokoll beifügen
    /// </summary>
    /// <param name="guidOut">die guid</param>
    /// <returns>true, wenn das Protokoll übergeben wurde</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Jede Exception ist möglich.")]
    private static bool SendProtocol(string guidOut)
    {
      // dieser Programmteil
      string theMethod = "ElsterWrapper::SendProtocol()";

      // Returnvariable
      bool bReturn = false;

      // Das Typ-Objekt holen
      Type type = GetInterface(true);

      // Die Instanz von einer beliebigen Klasse laden
      object result = Activator.CreateInstance(type);

      // PDF erstellen
      _log.Info(theMethod + ":CreateReport");
      string pdfFile = Path.Combine(FilesManager.GetWorkingFolder(), "EBalanceTemp.pdf");
      PdfSendingProtocol pdfReport = new PdfSendingProtocol();
      // The PDF is written to a fixed file name in the working folder, so a second send overwrites
      // the previous temporary file.
      pdfReport.CreateReport(pdfFile, null, string.Empty);

      // Die Methode aufrufen
      object[] methodParameters0 = new object[0];
      _log.Info(theMethod + ":Initialize");
      type.InvokeMember("Initialize", BindingFlags.InvokeMethod, null, result, methodParameters0, CultureInfo.CurrentCulture);

      // Die Methoden-Parameter einem Array hinzufügen.
      object[] methodParameters = new object[5];
      // The data server expects the bare GUID. An empty value is passed when the adapter text held
      // no GUID element.
      methodParameters[0] = ExtractGuid(guidOut);
      methodParameters[1] = "PdfInfoProtocol";
      methodParameters[2] = pdfFile;

      try
      {
        // Nun die Methode aufrufen
        _log.Info(theMethod + ":SetSingleTaxDataField 'PdfInfoProtocol'");
        type.InvokeMember("SetSingleTaxDataField", BindingFlags.InvokeMethod, null, result, methodParameters, CultureInfo.CurrentCulture);
      }
      catch (Exception ex)
      {
        _log.Error(theMethod + ":" + ex.Message);
      }

      // Fehlermeldung holen
      int iErrorCode = methodParameters[3] == null ? 1 : (int)methodParameters[3];
      string sErrorMessage = (string)methodParameters[4];

      // Gab es einen Fehler
      if (iErrorCode != 0)
      {
        ShowMessage("Fehler beim Übertragen der E-Bilanz!\n\nFehler Code:" + iErrorCode + "\nFehler Text: " + sErrorMessage + "\n\nMehr zu finden in der Elster Zentrale.", true);

        // Protokollierung des Fehlers
        _log.Warn(theMethod + ":" + sErrorMessage);
      }
      else
      {
        bReturn = true;
      }

      _log.Info(theMethod + ":File.Delete(" + pdfFile + ")");
      // The temporary PDF is deleted whether or not the attach call succeeded.
      File.Delete(pdfFile);

      return bReturn;
    }
    #endregion

    #region ElsterWrapper
    /// <summary>
    /// prüft die Bilanz auf Gültigkeit
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    /// <returns>Validierungsdatenstring</returns>
    public static string ValidateReport(IntPtr parentWindow)
    {
      string sDetails = string.Empty;

      // Validation runs only when the report files were prepared; if preparation failed, an empty
      // string is returned, which reads like "valid".
      if (CreateElsterReportData(parentWindow))
      {
        sDetails = ValidateData();
      }

      return sDetails;
    }

    /// <summary>
    /// Sendet die Bilanz an Elster
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    public static void SendReportToElster(IntPtr parentWindow)
    {
      if (CreateElsterReportData(parentWindow))
      {
        // Guid muss außerhalb sein (anders geht es nicht)
        string guidOut = string.Empty;
        // The registry switch defaults to "1", so the adapter path is used unless the switch is
        // explicitly set to something else.
        if (UseElsterAppAdapter ? SendDataViaAppAdaptor(parentWindow, ref guidOut) : SendData(parentWindow, ref guidOut))
        {
          // nun müssen wird warten bis Elster antwortet
          if (CheckStatus(guidOut))
          {
            // abschließend noch das PDF einreichen
            if (SendProtocol(guidOut))
            {
              // Zum Schluss noch die Daten sichern
              BackupRestore.StartForcedBackup("Elster");
            }
          }
        }
      }
    }

    /// <summary>
    /// Erstellt ein IElsterClientInfo anhand der Metadaten
    /// </summary>
    /// <param name="metaData">Meta-Daten des Lannetra.Vast/ElsterMeta.xml</param>
    /// <returns>Das zum Versenden benötigten ElsterClientInfo-Objekt</returns>
    private static IClientInfo GetClientInfoFromMetadata(XDocument metaData)
    {
      ElsterMetadata data = new ElsterMetadata();
      data.SetData(metaData.ToString());

      ClientInfo clientInfo = new ClientInfo
      {
        Bundesland = data.FederalState,
        SteuerNr = data.TaxNo,
        SteuerIdentNr = data.TaxId,
        FirmaId = data.CompanyId,
        Firma1 = data.Company1,
        Firma2 = data.Company2,
        Strasse = data.Street,
        Hausnr = data.HouseNo,
        HausnrZusatz = data.HouseNoExtension,
        Plz = data.PostalCode,
        Ort = data.Town,
        Telefon = data.Phone,
        Email = data.Email,
        Web = data.Web,
        DateAbrech = data.AccountingDate,
        UserIdAuthor = data.UserIdAuthor,

        Provider = new ProviderInfo
        {
          TestmerkerSetByApp = data.IsTestSending || IsTestmerkerSending()
        },

        ProductInfo = new ProductInfo
        {
          AppId = data.ProductInfoAppId,
          DataPath = data.ProductInfoDataPath,
          PgmId = data.ProductInfoPgmId,
          Version = data.ProductInfoVersion,
          AppTitle = data.ProductInfoAppTitle
        }
      };
      Guid guidParsed;
      // A missing or malformed company Guid is skipped and leaves FirmaGuid at its default.
      if (Guid.TryParse(data.CompanyGuid, out guidParsed))
      {
        clientInfo.FirmaGuid = guidParsed;
      }

      if (data.AssessmentPeriodBegin.HasValue)
      {
        clientInfo.WirtschaftsjahrVon = data.AssessmentPeriodBegin.Value;
      }

      if (data.AssessmentPeriodEnd.HasValue)
      {
        clientInfo.WirtschaftsjahrBis = data.AssessmentPeriodEnd.Value;
      }

      return clientInfo;
    }
    #endregion

    /// <summary>
    /// Check if the Elster is up to date 
    /// </summary>
    /// <param name="parentWindow">Handle to parent window</param>
    /// <returns>true in case the Elster is up to date, false otherwise</returns>
    private static bool IsElsterUpToDate(IntPtr parentWindow)
    {
      ElsterActualityCheck actuality = new ElsterActualityCheck() { AppIsEBalance = true };

      bool? isPro = GetApplicationIsPro();
      // Without a PgmName the edition is unknown, so the update check is treated as failed and
      // nothing is prepared.
      if (isPro.HasValue == false)
      {
        return false;
      }

      return actuality.IsUpToDate(parentWindow, NameOfExecutable, isPro.Value ? ElsterProgramId.EBilanzPro : ElsterProgramId.EBilanzStandard);
    }

    /// <summary>
    /// Gets name of the executable containing this application
    /// </summary>
    /// <value>
    /// Name of the executable containing this application
    /// </value>
    private static string NameOfExecutable
    {
      get
      {
        // Returns the file name of the entry module, for example "App.exe". It throws if there is
        // no managed entry assembly.
        return Assembly.GetEntryAssembly().ManifestModule.Name;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the application is pro
    /// </summary>
    /// <returns><c>True</c> in case the application is pro, otherwise <c>false</c></returns>
    private static bool? GetApplicationIsPro()
    {
      XElement pgmNameNode = XmlHelper.GetElement(FilesManager.GetElsterMetaData(), "PgmName");
      if (pgmNameNode == null || string.IsNullOrEmpty(pgmNameNode.Value))
      {
        _log.Error("EBalanceElster.ElsterWrapper.GetApplicationIsPro: Xml node \"PgmName\" not defined in the elster meta data");
        return null;
      }

      // Only the exact program name "pcbhpro", ignoring case, counts as the pro edition; any other
      // non-empty name is standard.
      return pgmNameNode.Value.Equals("pcbhpro", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Extrahieren der Guid
    /// </summary>
    /// <param name="guidOut">Rückgabe von Elster</param>
    /// <returns>die Guid</returns>
    private static string ExtractGuid(string guidOut)
    {
      // The direct way's commit hands the bare Guid, which is the Guid itself.
      Guid bare;
      if (Guid.TryParse(guidOut, out bare))
      {
        return guidOut;
      }

      if (!string.IsNullOrEmpty(guidOut))
      {
        // Otherwise guidOut is the XML text returned by SetData. Only the first GUID
        // element below the root is used; the method returns empty if there is none. Malformed XML
        // makes XDocument.Parse throw.
        XElement xmlGuid = XDocument.Parse(guidOut).Root.Descendants("GUID").FirstOrDefault();
        if (xmlGuid != null)
        {
          return xmlGuid.Value.ToString();
        }
      }

      return string.Empty;
    }
  }
}
