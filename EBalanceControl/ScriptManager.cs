using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Linq;
using EBalanceBusinessLogic;
using EBalanceCommon.Controls;
using EBalanceCommon.Tools;
using EBalanceData;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.DataTransferObject;
using EBalanceData.Migration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using EBalanceData.Resources;
using EBalanceData.Utils;
using EBalanceData.Validators;
using EBalanceElster;
using EBalanceWriter;
using EBalanceWriter.Html;
using EBalanceWriter.ReportDialog;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Diagnostics.Tracking;
using PrintDialog = EBalanceWriter.PrintDialog;

namespace EBalanceControl
{
  /// <summary>
  /// ScriptManager
  /// </summary>
  [ComVisible(true)]
  public class ScriptManager : IScriptManager
  {
    /// <summary>
    /// Logger
    /// </summary>
    private static readonly Logger _log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// the parent form
    /// </summary>
    private readonly Form _form;

    /// <summary>
    /// if the from closeing is canceled the CanClose message in HTML is send, otherwise this flag is true
    /// </summary>
    private bool _canClose;

    /// <summary>
    /// working folder
    /// </summary>
    private readonly string _workingFolder;

    /// <summary>
    /// help and news object
    /// </summary>
    private HelpNews _helpnews = new HelpNews();

    /// <summary>
    /// Initializes a new instance of the <see cref="ScriptManager"/> class.
    /// </summary>
    public ScriptManager()
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ScriptManager"/> class.
    /// </summary>
    /// <param name="form">The form.</param>
    /// <param name="workingFolder">The working folder.</param>
    public ScriptManager(Form form, string workingFolder)
    {
      _form = form;
      _workingFolder = workingFolder;
      if (_form != null)
      {
        _form.FormClosing += OnFormClosing;
      }
      Init();
    }

    /// <summary>
    /// Gets or sets the HTML document.
    /// </summary>
    /// <value>
    /// The HTML document.
    /// </value>
    public HtmlDocument HtmlDocument { get; set; }

    /// <summary>
    /// Called when [form closing].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
      // After a critical error the form must close without asking the page again, so the close is
      // forced and no restart is offered.
      if (FilesManager.ForceClosing()) //In the case of a critical error no restart.
      {
        _canClose = true;
      }

      // Unless a close is already allowed, the close is cancelled and the page is asked to
      // confirm; the page is expected to call Close, which sets the flag so the next attempt goes
      // through.
      if (!_canClose && HtmlDocument != null)
      {
        HtmlDocument.InvokeScript("CanClose");
        e.Cancel = true;
      }
      else
      {
        // Help and news resources are released only on a close that is really going ahead, never
        // on a cancelled one.
        CleanUp();
      }
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    private void Init()
    {
      const string METHOD_NAME = "Scriptmanager::Init()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // The files manager is set up first because every later step, including the mapping copy
          // and the migration, resolves its paths through it.
          FilesManager.InitFilesManager(_workingFolder);
          // The previous year mapping is copied before the repositories load, so the copied file
          // is the one they read.
          CopyPreviousYearMapping();

          // The handler is attached before any repository is touched, because the event is raised
          // only once, when the repository object is created; subscribing later would leave the
          // observer unstarted for the whole session.
          GcdElementsRepository.AfterCreatedRepository += (sender, args) => //Must be defined before loading the repository object - the event is only thrown once.
          {
            GcdRepositoryObserver.Start((GcdElementsRepository)sender);
          };
          // Same one-time creation event as above, so this subscription must also stay ahead of
          // the first repository access, including the migration and account initialisation below.
          GaapElementsRepository.AfterCreatedRepository += (sender, args) => //Must be defined before loading the repository object - the event is only thrown once.
          {
            GaapRepositoryObserver.Start((GaapElementsRepository)sender);
            // Mapping values depend on Gcd fields, so they are recalculated as soon as the GAAP
            // repository exists and its observer is running.
            Mapping.CalculateAllElements(); //Mapping depends on Gcd fields, so calculate after changing Gcd fields.
            // The statement of changes also depends on Gcd fields and is recalculated after the
            // mapping, in the same creation callback.
            StatementOfChangesLogic.CalculateAllElements(); //Balance sheet statement of changes depends on Gcd fields, so calculate after changing Gcd fields.
          };

          // Data migration runs after both creation handlers are registered, so any repository it
          // creates already has its observer started.
          MigrationData.MigrateData();

          AccountsRepository.Instance.Init(); //Initialize the repositories.

          var application = BasicData.Application;
          // Without a configured application name the title shows "Standalone Version".
          if (string.IsNullOrEmpty(application))
            application = "Standalone Version";

          var version = "";
          // The file version appears in the title only when the registry entry is "1"; otherwise
          // the version part stays empty.
          if (RegistryTool.GetEntry(false, "EBalance", "ShowVersion", "") == "1")
          {
            var assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
            version = info.FileVersion;
          }

          
          _form.Text = "E-Bilanz Zentrale (" + application + ") " + version;

          // The form handle is given to help and news so their windows open with this form as
          // parent.
          _helpnews.SetParentWindow(_form.Handle);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message + "\n\n" + Resource.Close_App_Message,
                        FilesManager.GetApplicationName(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

        Close();
      }
    }

    /// <summary>
    /// Restarts the application.
    /// </summary>
    public void RestartApplication(string parameters = "")
    {
      const string METHOD_NAME = "Scriptmanager::RestartApplication()";
      using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
      {
        //Reset caches of repositories.
        StatementOfChangesRepository.Reset();
        SubmitProofOfAccountsRepository.Reset();
        EBalanceConfiguration.Reset();
        GcdElementsRepository.Reset();
        GaapElementsRepository.Reset();
        AccountsRepository.Reset();
        MappingElementsRepository.Reset();
        CorrectionElementsRepository.Reset();

        // The reconciliation repository is loaded here rather than reset.
        ReconciliationElementsRepository.Load();
      }

      // The current page address is reused so the same page reloads inside the embedded browser.
      var uri = HtmlDocument.Window.Url;
      if (!string.IsNullOrEmpty(parameters))
      {
        // Parameters are appended with a question mark, for example "pageIndex=1&subPageIndex=0"
        // gives "page.html?pageIndex=1&subPageIndex=0"; the page reads them to decide which page
        // to show.
        uri = new Uri(uri + "?" + parameters);
      }
      HtmlDocument.Window.Navigate(uri);
    }

    /// <summary>
    /// Cleanup object
    /// </summary>
    private void CleanUp()
    {
      _helpnews.CleanUp();
    }

    /// <summary>
    /// If there is not any previous year mapping file then the last year mapping is copied to the working folder.
    /// </summary>
    public void CopyPreviousYearMapping()
    {
      const string METHOD_NAME = "ScriptManager::CopyPreviousYearMapping()";

        //Copy the mapping only if a mapping file does not exist in the working folder.
        //We only do this once and when there is not an old file.
        //Otherwise the user may overwrite changes from previous year mapping file between two application start.

      var mappingFilename = FilesManager.GetMappingDataFileName();
      // The copy happens only while no mapping file exists, so it runs at most once per working
      // folder; once a file exists, a restart never overwrites changes the user made to it.
      if (!File.Exists(mappingFilename))
      {
        var previousYearMapping = FilesManager.GetPreviousMapping();
        IList<int> yearsToIgnorePreviousMapping = EBalanceConfiguration.Instance.GetYearsToIgnorePreviousMapping();

        // The copy is skipped when the previous year file is missing or when the basic year is
        // configured to ignore the previous year mapping.
        if (File.Exists(previousYearMapping) && !yearsToIgnorePreviousMapping.Contains(BasicData.BasicYear))
        {
          try
          {
            File.Copy(previousYearMapping, mappingFilename);
          }
          catch (IOException ex)
          {
            _log.Error(METHOD_NAME + "->" + ex.Message);
            CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

            // A failed copy closes the application instead of starting with a mapping file in an
            // unknown state.
            Close();
          }
        }
      }
    }

    /// <summary>
    /// Closes this instance.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public void Close()
    {
      // The print dialog data is cleared before the form closes, so a later report cannot show
      // data from this session.
      PrintDialog.DataSecurity(""); //Clear cache, to prevent access to old data.

      // The flag is set before closing so that OnFormClosing lets this close through instead of
      // asking the page again.
      _canClose = true;
      _form.Close();
    }

    /// <summary>
    /// Gets the basic data.
    /// </summary>
    /// <returns>the basic data</returns>
    public string GetBasicData()
    {
      const string METHOD_NAME = "ScriptManager::GetBasicData()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          XDocument basicData = FilesManager.GetBasicData();
          return basicData != null ? basicData.ToString() : null;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
        return null;
      }
    }

    /// <summary>
    /// Gets the gcd data.
    /// </summary>
    /// <returns>
    /// the gcd data in JSON format
    /// </returns>
    public string GetGcdData()
    {
      const string METHOD_NAME = "ScriptManager::GetGcdData()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          var gcdElements = GcdElementsRepository.Instance.GetGcdElements();
          return JavaScriptHelper.JsonSerializer(gcdElements);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
        return null;
      }
    }

    /// <summary>
    /// Validates the must fields.
    /// </summary>
    /// <returns></returns>
    public string ValidateMustFields()
    {
      const string METHOD_NAME = "ScriptManager::ValidateMustFields()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          var mustFields = GcdElementsRepository.Instance.ValidateMustFields();
          return JavaScriptHelper.JsonSerializer(mustFields);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Gets the stammdaten daten.
    /// </summary>
    /// <returns></returns>
    public string GetStammdatenDaten()
    {
      const string METHOD_NAME = "ScriptManager::GetStammdatenDaten()";
      using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
      {
        Dictionary<string, string> stammdatenFields = EBalanceConfiguration.Instance.GetStammdatenFields();
        Dictionary<string, string> descriptionMappings = EBalanceConfiguration.Instance.GetStammdatenDescriptionMapping();
        var data = new List<GcdElement>();
        // Configured fields that are missing from the repository are logged and left out, so the
        // page gets only existing elements.
        foreach (KeyValuePair<string, string> idParent in stammdatenFields)
        {
          GcdElement gcdElement = GcdElementsRepository.Instance.GetGcdElement(idParent.Key, idParent.Value);
          if (gcdElement != null)
          {
            data.Add(gcdElement);
          }
          else
          {
            _log.Warn(METHOD_NAME + "->" + string.Format(CultureInfo.InvariantCulture, "Field id={0} and parent={1} not found in repository", idParent.Key, idParent.Value));
          }
        }

        foreach (GcdElement gcdElement in data)
        {
          if (gcdElement != null)
          {
            // Elements without a configured description keep their original display name.
            if (descriptionMappings.ContainsKey(gcdElement.Name))
            {
              gcdElement.DisplayName = descriptionMappings[gcdElement.Name];
            }
          }
          else
          {
            _log.Info(METHOD_NAME + "->Stammdaten element is null.");
          }
        }

        return JavaScriptHelper.JsonSerializer(data);
      }
    }

    /// <summary>
    /// Gets the stammdaten subtitles.
    /// </summary>
    /// <returns></returns>
    public string GetStammdatenSubtitles()
    {
      const string METHOD_NAME = "ScriptManager::GetStammdatenSubtitles()";
      using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
      {
        Dictionary<string, string> subtitles = EBalanceConfiguration.Instance.GetStammdatenSubtitles();
        return JavaScriptHelper.JsonSerializer(subtitles);
      }
    }

    /// <summary>
    /// Validates the stammdaten daten.
    /// </summary>
    /// <returns>
    /// invalid stammdaten fields
    /// </returns>
    public string ValidateStammdatenDaten()
    {
      const string METHOD_NAME = "ScriptManager::ValidateStammdatenDaten()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          Dictionary<string, string> stammdatenFields = EBalanceConfiguration.Instance.GetStammdatenFields();
          Dictionary<string, string> stammdatenMandatoryFields = EBalanceConfiguration.Instance.GetStammdatenMandatoryFields();
          Dictionary<string, string> descriptionMappings = EBalanceConfiguration.Instance.GetStammdatenDescriptionMapping();
          Dictionary<string, string> exceptForValidationStammdatenElements = GetExceptForValidationStammdatenElements();

          var invalidElements = new Dictionary<string, GcdElement>();
          foreach (KeyValuePair<string, string> idParent in stammdatenFields)
          {
            GcdElement gcdElement = GcdElementsRepository.Instance.GetGcdElement(idParent.Key, idParent.Value);
            // An excepted element counts as valid: its error message is cleared and it is never
            // added to the invalid list.
            if (gcdElement != null && exceptForValidationStammdatenElements.ContainsKey(idParent.Key) && exceptForValidationStammdatenElements[idParent.Key] == idParent.Value)
            {
              gcdElement.ErrorMessage = null;
            }
            else if (gcdElement != null)
            {
              // Only mandatory fields and fields with regular expressions are checked here; other
              // fields are not validated on this page.
              if (stammdatenMandatoryFields.ContainsKey(gcdElement.Id) || gcdElement.RegularExpressions.Count > 0)
              {
                if (!gcdElement.IsValid)
                {
                  // Invalid elements are keyed by id, so an element that occurs more than once is
                  // reported only once.
                  invalidElements[gcdElement.Id] = gcdElement;
                }
              }
            }
          }

          // Errors from the financial year checks are added only for ids not already reported, so
          // the first error for an id wins.
          foreach (GcdElement invalidGcdElement in GcdValidator.ValidateCurrentFinancialYear())
          {
            if (!invalidElements.ContainsKey(invalidGcdElement.Id))
            {
              invalidElements[invalidGcdElement.Id] = invalidGcdElement;
            }
          }

          foreach (GcdElement invalidGcdElement in GcdValidator.ValidatePreviousFinancialYear())
          {
            if (!invalidElements.ContainsKey(invalidGcdElement.Id))
            {
              invalidElements[invalidGcdElement.Id] = invalidGcdElement;
            }
          }

          // Technical names in the error text are replaced by their display descriptions; only the
          // first matching description is replaced per element.
          foreach (GcdElement invalidElement in invalidElements.Values)
          {
            foreach (var descriptionMapping in descriptionMappings)
            {
              if (invalidElement.ErrorMessage.Contains(descriptionMapping.Key))
              {
                invalidElement.ErrorMessage = invalidElement.ErrorMessage.Replace(descriptionMapping.Key, descriptionMapping.Value);
                break;
              }
            }
          }

          return JavaScriptHelper.JsonSerializer(invalidElements.Values.ToList());
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Gets the except for validation stammdaten elements.
    /// </summary>
    /// <returns></returns>
    private Dictionary<string, string> GetExceptForValidationStammdatenElements()
    {
      var exceptForValidation = new Dictionary<string, string>();

      // The excepted element is only relevant for a sole proprietorship balance sheet; for any
      // other statement type the dictionary stays empty and nothing is excepted.
      if (GcdElementsRepository.Instance.GetStatementType() == StatementType.SoleProprietorshipBalanceSheet)
      {
        exceptForValidation.Add("de-gcd_genInfo.company.id.idNo.type.companyId.ST13", "de-gcd_genInfo.company.id.idNo");
      }

      return exceptForValidation;
    }

    /// <summary>
    /// Gets the GAAP data.
    /// </summary>
    /// <returns>
    /// the GAAP data in JSON format
    /// </returns>
    public string GetGaapData(int taxonomyFilter = 0)
    {
      var sectionType = SectionType.BalanceSheet;
      // Partnership statements add the partnership section flag to the balance sheet, so both
      // sections come back in one tree.
      if (GcdElementsRepository.Instance.GetStatementType() == StatementType.PartnershipBalanceSheet)
      {
        sectionType |= SectionType.PartnershipBalanceSheet;
      }

      var gaapData = GaapElementsRepository.Instance.GetGaapData(sectionType, (TaxonomyFilterTypes)taxonomyFilter);

      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the GAAP data.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns>
    /// the GAAP data as json
    /// </returns>
    public string GetGaapElementById(string id)
    {
      var gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
      return JavaScriptHelper.JsonSerializer(gaapElement);
    }

    /// <summary>
    /// Gets the GAAP reconciliation against element.
    /// </summary>
    /// <param name="id">The _id.</param>
    /// <param name="reconciliationType">Type of the reconciliation.</param>
    /// <returns>Filtered GAAP tree collection</returns>
    public string GetGaapReconciliationAgainstPosition(string id, int reconciliationType)
    {
      var sectionType = SectionType.BalanceSheet;
      if (GcdElementsRepository.Instance.GetStatementType() == StatementType.PartnershipBalanceSheet)
      {
        sectionType |= SectionType.PartnershipBalanceSheet;
      }

      // The filter value 0 is passed so the full tree is filtered against the element and
      // reconciliation type before being returned.
      var gaapData = GaapElementsRepository.Instance.GetGaapData(sectionType, TaxonomyFilterTypes.None);

      GaapUtils.FilterElementsReconciliationAgainstPosition(gaapData, GaapElementsRepository.Instance.GetGaapElementById(id), (ReconciliationType)reconciliationType);

      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the reconciliation data.
    /// </summary>
    /// <returns>
    /// the reconciliation data in JSON format
    /// </returns>
    public string GetReconciliationData(int taxonomyFilter = 0)
    {
        var sectionType = SectionType.BalanceSheet;
        if (GcdElementsRepository.Instance.GetStatementType() == StatementType.PartnershipBalanceSheet)
        {
            sectionType |= SectionType.PartnershipBalanceSheet;
        }

        var gaapData = GaapElementsRepository.Instance.GetGaapData(sectionType, (TaxonomyFilterTypes)taxonomyFilter);

        // Only parent elements are removed by type filtering here, leaving the positions that can
        // carry reconciliations.
        GaapUtils.FilterElementsByElementType(gaapData, new List<ElementType> { ElementType.Parent});

        List<BaseTreeNode> extraElements = EBalanceConfiguration.Instance.GetExtraElementsForReconciliation().Cast<BaseTreeNode>().ToList();
        // The extra elements get the same taxonomy filter as the main tree, so they match what the
        // page shows.
        GaapUtils.FilterElements(extraElements, (TaxonomyFilterTypes)taxonomyFilter);
        // Each extra element is inserted at index 0, so they end up before the tree in reverse
        // configured order; for configured A, B the list starts B, A.
        foreach (GaapElement element in extraElements)
        {
            gaapData.Insert(0, element);
        }

        return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the statement of changes data.
    /// </summary>
    /// <param name="taxonomyFilter">The taxonomy filter.</param>
    /// <param name="statementOfChanges">The type of the statement of changes.</param>
    /// <returns></returns>
    public string GetStatementOfChangesData(int taxonomyFilter, int statementOfChanges)
    {
      var statementOfChangesType = (StatementOfChangesType)statementOfChanges;
      // The id of the first statement of changes element for the chosen type selects the subtree
      // that is returned.
      string firstStatementOfChangesId = StatementOfChangesRepository.Instance.GetIdOfFirstStatementOfChangesElement(statementOfChangesType);

      IList<BaseTreeNode> gaapData = GaapElementsRepository.Instance.GetGaapData(SectionType.StatementOfChanges, (TaxonomyFilterTypes)taxonomyFilter);
      GaapUtils.FilterElementsByElementType(gaapData, new List<ElementType> { ElementType.Parent});

      //The parent node is returned as the root, so start with its children.
      IList<BaseTreeNode> gaapDataForStatementOfChangesSection = new List<BaseTreeNode>(); //Statement of changes section is empty in this case, because the element does not exists.
      foreach (BaseTreeNode gaapElement in gaapData)
      {
        var rootElement = (GaapElement)gaapElement.Descendants().FirstOrDefault(e => e.Id == firstStatementOfChangesId);
        if (rootElement != null)
        {
          // The root's children are returned, because the page shows the section without its root
          // node.
          gaapDataForStatementOfChangesSection = rootElement.children;
          break;
        }
      }
      return JavaScriptHelper.JsonSerializer(gaapDataForStatementOfChangesSection);
    }

    /// <summary>
    /// Gets the taxable profit loss data.
    /// </summary>
    /// <param name="taxonomyFilter">The taxonomy filter.</param>
    /// <returns>
    /// the taxable profit loss data in JSON format
    /// </returns>
    public string GetTaxableProfitLossData(int taxonomyFilter = 0)
    {
      // The section starts empty and gets one flag for each taxable profit and loss part present;
      // with neither part the request is made with no section at all.
      var sectionType = SectionType.None;
      if (GcdElementsRepository.Instance.HasTaxableProfitLoss())
      {
        sectionType |= SectionType.TaxableProfitLoss;
      }
      if (GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
      {
        sectionType |= SectionType.TaxableProfitLossPartnership;
      }
      var gaapData = GaapElementsRepository.Instance.GetGaapData(sectionType, (TaxonomyFilterTypes)taxonomyFilter);

      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the income use data.
    /// </summary>
    /// <param name="taxonomyFilter">The taxonomy filter.</param>
    /// <returns>
    /// the income use data in JSON format
    /// </returns>
    public string GetIncomeUseData(int taxonomyFilter = 0)
    {
      var gaapData = GaapElementsRepository.Instance.GetGaapData(SectionType.IncomeUse, (TaxonomyFilterTypes)taxonomyFilter);
      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the transition profits losses data.
    /// </summary>
    /// <returns>
    /// the transition profits losses data in JSON format
    /// </returns>
    public string GetTransitionProfitsLossesData()
    {
      var gaapData = GaapElementsRepository.Instance.GetGaapData(SectionType.TransitionProfitsLosses, 0);
      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the commercial partnerships data.
    /// </summary>
    /// <returns></returns>
    public string GetCommercialPartnershipsData()
    {
      var factory = new DtoShareholders();
      IEnumerable<Shareholder> gaapData = factory.GetShareholders(GcdElementsRepository.Instance);
      return JavaScriptHelper.JsonSerializer(gaapData);
    }

    /// <summary>
    /// Gets the equity accounts.
    /// </summary>
    /// <param name="shareholderJson">The shareholder json.</param>
    /// <returns></returns>
    public string GetEquityAccounts(string shareholderJson)
    {
      var shareholder = JavaScriptHelper.JsonDeserialize<Shareholder>(shareholderJson);
      EquityAccount equityData = EquityAccountsRepository.Instance.GetEquityAccounts(shareholder);
      
      return JavaScriptHelper.JsonSerializer(new[] { equityData });
    }

    /// <summary>
    /// Saves the equity account.
    /// </summary>
    /// <param name="shareholderJson">The shareholder json.</param>
    /// <param name="equityAccountJson">The equity account json.</param>
    /// <returns></returns>
    public void SaveEquityAccount(string shareholderJson, string equityAccountJson)
    {
      var shareholder = JavaScriptHelper.JsonDeserialize<Shareholder>(shareholderJson);
      var equityAccount = JavaScriptHelper.JsonDeserialize<EquityAccount>(equityAccountJson);

      EquityAccountsRepository.Instance.SaveEquityAccount(shareholder, equityAccount);
    }

    /// <summary>
    /// Deletes the equity account.
    /// </summary>
    /// <param name="shareholderJson">The shareholder json.</param>
    /// <param name="equityAccountJson">The equity account json.</param>
    /// <returns></returns>
    public void DeleteEquityAccount(string shareholderJson, string equityAccountJson)
    {
      var shareholder = JavaScriptHelper.JsonDeserialize<Shareholder>(shareholderJson);
      var equityAccount = JavaScriptHelper.JsonDeserialize<EquityAccount>(equityAccountJson);

      EquityAccountsRepository.Instance.DeleteEquityAccount(shareholder, equityAccount);
    }

    /// <summary>
    /// Gets the total equity.
    /// </summary>
    /// <returns></returns>
    public decimal? GetTotalEquity()
    {
      var factory = new DtoShareholders();
      return factory.GetTotalEquity(GcdElementsRepository.Instance);
    }

    /// <summary>
    /// Gets the equity balance.
    /// </summary>
    /// <returns></returns>
    public decimal GetEquityBalance()
    {
      return GaapElementsRepository.Instance.GetEquityBalance();
    }

    /// <summary>
    /// Gets the equity account hint.
    /// </summary>
    /// <param name="equityAccountJson">The equity account json.</param>
    /// <returns></returns>
    public string GetEquityAccountHint(string equityAccountJson)
    {
      var equityAccount = JavaScriptHelper.JsonDeserialize<EquityAccount>(equityAccountJson);
      return EquityAccountsRepository.Instance.GetEquityAccountHint(equityAccount);
    }

    /// <summary>
    /// Gets the supplement balance.
    /// </summary>
    /// <returns></returns>
    public string GetSupplementBalance()
    {
      return JavaScriptHelper.JsonSerializer(SupplementBalanceRepository.Instance.GetSupplementBalance());
    }

    /// <summary>
    /// Saves the supplement balance.
    /// </summary>
    /// <param name="supplementBalanceElementJson">The supplement balance element json.</param>
    /// <returns></returns>
    public void SaveSupplementBalance(string supplementBalanceElementJson)
    {
      var supplementBalanceElement = JavaScriptHelper.JsonDeserialize<EquityAccount>(supplementBalanceElementJson);
      SupplementBalanceRepository.Instance.Save(supplementBalanceElement);
    }

    /// <summary>
    /// Prints the supplement balance footnote.
    /// </summary>
    /// <returns></returns>
    public void PrintSupplementBalanceFootnote()
    {
      HtmlSupplementBalance.PrintFootnote();
    }

    /// <summary>
    /// Prints the preview supplement balance footnote.
    /// </summary>
    /// <returns></returns>
    public void PrintPreviewSupplementBalanceFootnote()
    {
      HtmlSupplementBalance.PrintPreviewFootnote(_form);
    }

    /// <summary>
    /// Determines whether [has taxable profit loss].
    /// </summary>
    /// <returns>true, if taxable profit loss exists otherwise false</returns>
    public bool HasTaxableProfitLoss()
    {
      return GcdElementsRepository.Instance.HasTaxableProfitLoss();
    }

    /// <summary>
    /// Determines whether this instance [has taxable profit loss partnership].
    /// </summary>
    /// <returns>true, if taxable profit loss partnership exists otherwise false</returns>
    public bool HasTaxableProfitLossPartnership()
    {
      return GcdElementsRepository.Instance.HasTaxableProfitLossPartnership();
    }

    /// <summary>
    /// Determines whether [has reconciliation].
    /// </summary>
    /// <returns>
    /// true, if reconciliation exists otherwise false
    /// </returns>
    public bool HasReconciliation()
    {
      return GcdElementsRepository.Instance.HasReconciliation();
    }

    /// <summary>
    /// Determines whether this instance [has submit proof of accounts].
    /// </summary>
    /// <returns>true, if submit proof of accounts exists otherwise false</returns>
    public bool HasSubmitProofOfAccounts()
    {
      return GcdElementsRepository.Instance.HasSubmitProofOfAccounts();
    }

    /// <summary>
    /// Determines whether this instance [has supplement balance].
    /// </summary>
    /// <returns>true, if supplement balance exists otherwise false</returns>
    public bool HasSupplementBalance()
    {
      return GcdElementsRepository.Instance.HasSupplementBalance();
    }

    /// <summary>
    /// Determines whether this instance [has transition profits losses].
    /// </summary>
    /// <returns>true, if transition profits losses exists otherwise false</returns>
    public bool HasTransitionProfitsLosses()
    {
      return GcdElementsRepository.Instance.HasTransitionProfitsLosses();
    }

    /// <summary>
    /// Determines whether this instance [has commercial partnerships].
    /// </summary>
    /// <returns>true, if commercial partnerships exists otherwise false</returns>
    public bool HasCommercialPartnerships()
    {
      return GcdElementsRepository.Instance.HasCommercialPartnerships();
    }
    
    /// <summary>
    /// Determines whether this instance [has income use].
    /// </summary>
    /// <returns>true, if income use exists otherwise false</returns>
    public bool HasIncomeUse()
    {
      return GcdElementsRepository.Instance.HasIncomeUse();
    }

    /// <summary>
    /// Determines whether this instance has default mapping.
    /// </summary>
    /// <returns></returns>
    public bool HasDefaultMapping()
    {
      return FilesManager.HasDefaultMapping();
    }

    /// <summary>
    /// Determines whether this instance has previous mapping.
    /// </summary>
    /// <returns></returns>
    public bool HasPreviousMapping()
    {
      return FilesManager.HasPreviousMapping();
    }

    /// <summary>
    /// Gets the name of the previous year folder.
    /// </summary>
    /// <returns></returns>
    public string GetPreviousYearFolderName()
    {
      return FilesManager.GetPreviousYearFolderName();
    }

    /// <summary>
    /// Determines whether [has available mapping sections].
    /// </summary>
    /// <returns>
    /// true, if available mapping sections exists otherwise false
    /// </returns>
    public bool HasAvailableMappingSections()
    {
      return Mapping.HasAvailableMappingSections();
    }

    /// <summary>
    /// Gets the available mapping sections.
    /// </summary>
    /// <returns>
    /// available mapping sections
    /// </returns>
    public string GetAvailableMappingSections()
    {
      var mappingSections = Mapping.GetAvailableMappingSections();
      return JavaScriptHelper.JsonSerializer(mappingSections);
    }

    /// <summary>
    /// Loads the mapping sections.
    /// </summary>
    /// <param name="jsonMappingSection">The json mapping section.</param>
    public void LoadMappingSections(string jsonMappingSection)
    {
      var mapping = JavaScriptHelper.JsonDeserialize<MappingSection>(jsonMappingSection);

      MappingElementsRepository.Instance.LoadMappingSections(mapping);
      Mapping.CalculateAllElements();
    }

    /// <summary>
    /// Gets the legal form.
    /// </summary>
    /// <returns>the legal form</returns>
    public string GetLegalForm()
    {
      var legalForms = GcdElementsRepository.Instance.GetLegalForms();
      return JavaScriptHelper.JsonSerializer(legalForms);
    }

    /// <summary>
    /// Gets the type of the statement.
    /// </summary>
    /// <returns>the statement type ("KapG", "PersG")</returns>
    public string GetStatementType()
    {
      var statementType = GcdElementsRepository.Instance.GetStatementType();
      return JavaScriptHelper.JsonSerializer(statementType);
    }

    /// <summary>
    /// Gets the type of the accounting.
    /// </summary>
    /// <returns></returns>
    public string GetAccountingType()
    {
      var accountingType = GcdElementsRepository.Instance.GetAccountingType();
      return JavaScriptHelper.JsonSerializer(accountingType);
    }

    /// <summary>
    /// Gets the type of the statement of changes.
    /// </summary>
    /// <returns></returns>
    public string GetStatementOfChangesType()
    {
      var statementOfChanges = GcdElementsRepository.Instance.GetStatementOfChangesType();
      return JavaScriptHelper.JsonSerializer(statementOfChanges);
    }

    /// <summary>
    /// Print dialog gets the sections.
    /// </summary>
    /// <param name="jsonPrintDialogSections">The json print dialog sections.</param>
    /// <returns></returns>
    public string PrintDialogGetSections(string jsonPrintDialogSections)
    {
      PrintDialogSectionType[] printDialogSections = JavaScriptHelper.JsonDeserialize<PrintDialogSectionType[]>(jsonPrintDialogSections);
      var sections = PrintDialog.GetSections(printDialogSections);
      return JavaScriptHelper.JsonSerializer(sections);
    }

    /// <summary>
    /// Print dialog executes.
    /// </summary>
    /// <param name="jsonReports">The json reports.</param>
    public void PrintDialogExecute(string jsonReports)
    {
      PrintDialogReport[] printDialogReports = JavaScriptHelper.JsonDeserialize<PrintDialogReport[]>(jsonReports);
      PrintDialog.Execute(printDialogReports);
    }

    /// <summary>
    /// Gets the booked accounts data.
    /// </summary>
    /// <param name="booked">if not null filters with the given "booked" value.</param>
    /// <returns>
    /// a json object with booked accounts
    /// </returns>
    public string GetAccountsData(bool? booked, bool? mapped)
    {
      // The method name includes the filter values, so the tracking scope and log show which
      // filter the page used; a null filter appears empty.
      string METHOD_NAME = "ScriptManager::GetAccountsData(" + booked.ToString() + "," + mapped.ToString() + ")";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // Without stored mapping data the mapping is calculated first, so the returned accounts
          // carry mapped state.
          if (!FilesManager.HasMappingData())
          {
            Mapping.CalculateAllElements();
          }

          StatementType statementType = GcdElementsRepository.Instance.GetStatementType();
          IList<Account> accounts = AccountsRepository.Instance.GetAccounts(booked, mapped, statementType);
          return JavaScriptHelper.JsonSerializer(accounts);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Gets the mapped accounts data.
    /// </summary>
    /// <param name="jsonGaapElement">The GAAP element in JSON format.</param>
    /// <returns>
    /// the accounts mapped to the given GAAP element
    /// </returns>
    public string GetAccountsMappedToGaapElement(string jsonGaapElement)
    {
      const string METHOD_NAME = "ScriptManager::GetAccountsMappedToGaapElement()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          var gaapElement = JavaScriptHelper.JsonDeserialize<GaapElement>(jsonGaapElement);
          IList<Account> accounts = MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(gaapElement);
          return JavaScriptHelper.JsonSerializer(accounts);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Gets the GAAP element has account mapped.
    /// </summary>
    /// <param name="jsonAccount">The json account.</param>
    /// <returns></returns>
    public string GetGaapElementsHasAccountMapped(string jsonAccount)
    {
      const string METHOD_NAME = "ScriptManager::GetGaapElementsHasAccountMapped()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          var account = JavaScriptHelper.JsonDeserialize<Account>(jsonAccount);
          IList<GaapElement> accounts = MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account);
          return JavaScriptHelper.JsonSerializer(accounts);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Saves the gcd data.
    /// </summary>
    /// <param name="jsonGcdElement">The GCD data in JSON format</param>
    /// <returns>
    /// the changed elements in JSON format
    /// </returns>
    public string SaveGcdData(string jsonGcdElement)
    {
      const string METHOD_NAME = "ScriptManager::SaveGcdData()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // Collection of changed Gcd elements is switched on before the save, so every element
          // the observer sees change during SaveOrUpdate, including dependent fields, ends up in
          // the result.
          GcdRepositoryObserver.CollectElementsChanged = true;

          var gcdElement = JavaScriptHelper.JsonDeserialize<GcdElement>(jsonGcdElement);
          GcdElementsRepository.Instance.SaveOrUpdate(gcdElement);

          //Stammdaten ungültige Felder ermitteln
          Dictionary<string, string> stammdatenFields = EBalanceConfiguration.Instance.GetStammdatenFields();
          Dictionary<string, string> stammdatenMandatoryFields = EBalanceConfiguration.Instance.GetStammdatenMandatoryFields();
          Dictionary<string, string> exceptForValidationStammdatenElements = GetExceptForValidationStammdatenElements();
          // Only elements changed by this save are revalidated, not the whole master data page.
          foreach (GcdElement gcdElementChanged in GcdRepositoryObserver.ElementsChanged)
          {
            // An element listed as excepted for its parent gets its error cleared instead of being
            // validated.
            if (exceptForValidationStammdatenElements.ContainsKey(gcdElementChanged.Id) && exceptForValidationStammdatenElements[gcdElementChanged.Id] == gcdElementChanged.DefinitionParentId)
            {
              gcdElementChanged.ErrorMessage = null;
            }
            else if (stammdatenMandatoryFields.ContainsKey(gcdElementChanged.Id) || //It is a mandatory field
                     gcdElementChanged.RegularExpressions.Count > 0 || //It have regular expressions
                     !stammdatenFields.ContainsKey(gcdElementChanged.Id) && gcdElementChanged.Required && !gcdElementChanged.ReadOnly) //It is a required field but not a readonly field and not on stammdaten page. For example EBalance SumField (different calculation errors).
            {
              gcdElementChanged.Validate();
            }
          }          

          //Send the changed elements to HTML
          string result = JavaScriptHelper.JsonSerializer(GcdRepositoryObserver.ElementsChanged);
          GcdRepositoryObserver.CollectElementsChanged = false;

          //Is it a taxonomy kernel changed, then do a restart
          if (gcdElement.Id == "de-gcd_genInfo.report.id.specialAccountingStandardVersion")
          {
            // A forced backup is taken first, because the new taxonomy may not be supported and
            // the previous data must stay recoverable.
            BackupRestore.StartForcedBackup("TaxonomyChanged"); //The taxonomy changed to a not supported one, so backup.

            // The page index parameters make the page open the master data page again after the
            // restart.
            RestartApplication("pageIndex=1&subPageIndex=0"); //The HTML loads the stammdaten page again, after change the value of de-gcd_genInfo.report.id.specialAccountingStandardVersion.
          }

          // The changed elements serialized before the restart are still returned to the caller.
          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Gets the GCD element.
    /// </summary>
    /// <param name="key">The _key.</param>
    /// <returns>
    /// the GCD element
    /// </returns>
    public string GetGcdElement(int key)
    {
      var gcdElement = GcdElementsRepository.Instance.GetGcdElement(key);
      return JavaScriptHelper.JsonSerializer(gcdElement);
    }

    /// <summary>
    /// Gets the clone of the GCD element.
    /// </summary>
    /// <param name="key">The _key.</param>
    /// <returns></returns>
    public string GetCloneOf(int key)
    {
      // The clone is reset and observed before it is returned, so later changes to it are reported
      // like those of any other element.
      var clone = GcdElementsRepository.Instance.GetCloneOf(key);
      clone.Reset();
      GcdRepositoryObserver.ObserveElement(clone);
      return JavaScriptHelper.JsonSerializer(clone);
    }

    /// <summary>
    /// Deletes the GCD element.
    /// </summary>
    /// <param name="key">The _key.</param>
    public void DeleteGcdElement(int key)
    {
      GcdElementsRepository.Instance.DeleteGcdElement(key);
    }

    /// <summary>
    /// Gets the gcd elements with more occurrence.
    /// </summary>
    /// <returns>
    /// an array of the GCD element names, those has more occurrence
    /// </returns>
    public string GetGcdElementsWithMoreOccurrence()
    {
      var moreOccurrenceFields = EBalanceConfiguration.Instance.GetGcdElementsWithMoreOccurrence();
      return JavaScriptHelper.JsonSerializer(moreOccurrenceFields.Keys.ToArray());
    }

    /// <summary>
    /// Determines if changing the Gcd element value is valid.
    /// </summary>
    /// <param name="jsonGcdElement">The json gcd element.</param>
    /// <returns>Error code if the change is not valid.</returns>
    public string ValidateGcdValueChanging(string jsonGcdElement)
    {
      var gcdElement = JavaScriptHelper.JsonDeserialize<GcdElement>(jsonGcdElement);

      // Returns an error code from the observer when the value change is not allowed.
      return GcdRepositoryObserver.CanValueChange(gcdElement);
    }

    /// <summary>
    /// Sets GAAP elements as mapped
    /// </summary>
    /// <param name="jsonMappingElementsList">The json mapping elements list.</param>
    public string MappingAccounts(string jsonMappingElementsList)
    {
      const string METHOD_NAME = "ScriptManager::MappingAccounts()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // Changed GAAP elements are collected only while the mapping runs and are returned so
          // the page can update just those rows.
          GaapRepositoryObserver.CollectElementsChanged = true;

          var mappingElements = JavaScriptHelper.JsonDeserialize<List<MappingElement>>(jsonMappingElementsList);
          Mapping.CreateMapping(mappingElements);

          var gaapElementsChanged = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          // Collection is switched off after serializing, so later changes outside a request are
          // not gathered into the next result.
          GaapRepositoryObserver.CollectElementsChanged = false;

          return gaapElementsChanged;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Unmappings the accounts.
    /// </summary>
    /// <param name="jsonMappingElementsList">The _json mapping elements list.</param>
    /// <returns></returns>
    public string UnmappingAccounts(string jsonMappingElementsList)
    {
      const string METHOD_NAME = "ScriptManager::UnmappingAccounts()";

      try
      {
        using (ITrackerScope scope = Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          var mappingElements = JavaScriptHelper.JsonDeserialize<List<MappingElement>>(jsonMappingElementsList);
          // The scope checks record the time of each step of unmapping in the tracking log.
          scope.Check("mappingElements");
          Mapping.RemoveMapping(mappingElements);
          scope.Check("RemoveMapping");
          var gaapElementsChanged = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);
          scope.Check("unmappingAccounts");
          GaapRepositoryObserver.CollectElementsChanged = false;

          return gaapElementsChanged;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Deletes the mappings.
    /// </summary>
    /// <returns></returns>
    public string DeleteAllMappings()
    {
      const string METHOD_NAME = "ScriptManager::DeleteAllMappings()";

      using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
      {
        // After all mappings are deleted, mapping values and reconciliations are recalculated
        // before the unfiltered GAAP tree is returned.
        MappingElementsRepository.Instance.DeleteAllMappings();
        Mapping.CalculateAllElements();
        GaapElementsRepository.Instance.CalculateAllReconciliations();

        return GetGaapData();
      }
    }

    /// <summary>
    /// Resets the standard mapping.
    /// </summary>
    /// <returns></returns>
    public string ResetToStandardMapping()
    {
      const string METHOD_NAME = "ScriptManager::ResetToStandardMapping()";

      using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
      {
        // Same recalculation order as deleting all mappings: mapping first, then reconciliations,
        // then the tree is returned.
        MappingElementsRepository.Instance.ResetToStandardMapping();
        Mapping.CalculateAllElements();
        GaapElementsRepository.Instance.CalculateAllReconciliations();

        return GetGaapData();
      }
    }

    /// <summary>
    /// Validates the assigned accounts.
    /// </summary>
    /// <param name="jsonMappingElementsList">The json mapping elements list.</param>
    /// <returns></returns>
    public string ValidateMapping(string jsonMappingElementsList)
    {
      const string METHOD_NAME = "ScriptManager::ValidateMapping()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          var mappingElements = JavaScriptHelper.JsonDeserialize<List<MappingElement>>(jsonMappingElementsList);

          // Error and hint are returned together, so the page can show both from one call.
          var validateMappingMessage = new ValidateMappingMessage
                                         {
                                           ErrorMessage = Mapping.ValidateMapping(mappingElements),
                                           Hint = Mapping.GetMappingHint(mappingElements),
                                         };

          return JavaScriptHelper.JsonSerializer(validateMappingMessage);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }

      return null;
    }

    /// <summary>
    /// Validate the sum fields in the balance sheet.
    /// </summary>
    /// <returns>true, if validation was successful otherwise false</returns>
    public bool ValidateSumFields()
    {
      // Without mapping data there is nothing to check, so validation passes.
      return FilesManager.HasMappingData() == false ||
             GaapElementsRepository.Instance.ValidateMappings();
    }

    /// <summary>
    /// Create a report without the validated, but wrong sum fields in the balance sheet.
    /// </summary>
    public void CreateReportWithInvalidSumFields()
    {
      PrintDialog.Execute(PrintDialogReportType.WrongSummValues.GetDescription(), PrintDialogReportType.WrongSummValues);
    }

    /// <summary>
    /// Validate the balance in the balance sheet.
    /// </summary>
    /// <returns>
    /// true, if validation was successful otherwise false
    /// </returns>
    public bool ValidateBalance()
    {
      return FilesManager.HasMappingData() == false ||
             GaapElementsRepository.Instance.ValidateBalance();
    }

    /// <summary>
    /// Create a report without the validated, but wrong balance in the balance sheet.
    /// </summary>
    public void CreateReportWithInvalidBalance()
    {
      PrintDialog.Execute(PrintDialogReportType.WrongBalanceValues.GetDescription(), PrintDialogReportType.WrongBalanceValues);
    }

    /// <summary>
    /// Validate the balance in the reconciliation table.
    /// </summary>
    /// <returns>
    /// true, if validation was successful otherwise false
    /// </returns>
    public bool ValidateReconciliationBalance()
    {
      // Validation also passes when the statement has no reconciliation part.
      return FilesManager.HasMappingData() == false ||
             GcdElementsRepository.Instance.HasReconciliation() == false ||
             GaapElementsRepository.Instance.ValidateReconciliationsBalance();
    }

    /// <summary>
    /// Create a report without the validated, but wrong reconciliation balance.
    /// </summary>
    public void CreateReportWithInvalidReconciliationBalance()
    {
      PrintDialog.Execute(PrintDialogReportType.WrongReconciliationBalanceValues.GetDescription(), PrintDialogReportType.WrongReconciliationBalanceValues);
    }

    /// <summary>
    /// Saves the correction.
    /// </summary>
    /// <param name="correctionElementJson">The correction element.</param>
    /// <returns>the changed elements in JSON format</returns>
    public string SaveCorrection(string correctionElementJson)
    {
      const string METHOD_NAME = "ScriptManager::SaveCorrection()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          var correctionElement = JavaScriptHelper.JsonDeserialize<CorrectionElement>(correctionElementJson);
          CorrectionElementsRepository.Instance.SaveOrUpdate(correctionElement);

          GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(correctionElement.Id);
          // Only editable, not calculated elements are recalculated from the mapping after a
          // correction; calculated and read-only elements keep their values.
          if (gaapElement != null && !gaapElement.ReadOnly && !gaapElement.IsCalculated)
          {
            Mapping.CalculateElement(gaapElement);
          }

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Validate the submit proof of accounts in the balance sheet.
    /// </summary>
    /// <returns>
    /// true, if validation was successful otherwise false
    /// </returns>
    public bool ValidateSubmitProofOfAccounts()
    {
      return FilesManager.HasMappingData() == false ||
             SubmitProofOfAccountsRepository.Instance.ValidateSubmitProofOfAccounts();
    }

    /// <summary>
    /// Validates the reconciliations.
    /// </summary>
    /// <returns></returns>
    public bool ValidateReconciliations()
    {
      return FilesManager.HasMappingData() == false ||
             GaapElementsRepository.Instance.ValidateReconciliations();
    }

    /// <summary>
    /// Validates the transition profits losses.
    /// </summary>
    /// <returns></returns>
    public bool ValidateTransitionProfitsLosses()
    {
      return FilesManager.HasMappingData() == false ||
             GaapElementsRepository.Instance.ValidateTransitionProfitsLosses();
    }

    /// <summary>
    /// Validates the income use.
    /// </summary>
    /// <returns></returns>
    public bool ValidateIncomeUse()
    {
      return FilesManager.HasMappingData() == false ||
             GaapElementsRepository.Instance.ValidateIncomeUse();
    }

    /// <summary>
    /// Validate the statement of changes in the balance sheet.
    /// </summary>
    /// <returns>
    /// the validation result, empty if there is no mapping data
    /// </returns>
    public string ValidateStatementOfChanges()
    {
      // Without mapping data an empty string is returned, which the page treats as no validation
      // message.
      if (FilesManager.HasMappingData())
      {
        return StatementOfChangesRepository.Instance.ValidateStatementOfChanges();
      }

      return string.Empty;
    }

    /// <summary>
    /// Checks the statement of changes.
    /// </summary>
    /// <returns></returns>
    public bool CheckStatementOfChanges()
    {
      return StatementOfChangesRepository.Instance.CheckStatementOfChanges();
    }

    /// <summary>
    /// Selects the file to import.
    /// </summary>
    /// <returns></returns>
    public string SelectStatementOfChangesFileToImport()
    {
      return StatementOfChangesRepository.Instance.SelectStatementOfChangesFileToImport();
    }

    /// <summary>
    /// Validates the file to import.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <returns></returns>
    public string ValidateStatementOfChangesFileToImport(string fileName)
    {
      return StatementOfChangesRepository.Instance.ValidateFileToImport(fileName);
    }

    /// <summary>
    /// Gets the info of the statement of changes file to import.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <returns></returns>
    public string GetInfoOfStatementOfChangesFileToImport(string fileName)
    {
      return JavaScriptHelper.JsonSerializer(StatementOfChangesRepository.Instance.GetInfoOfStatementOfChangesFileToImport(fileName));
    }

    /// <summary>
    /// Imports the statement of changes.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <returns></returns>
    public bool ImportStatementOfChanges(string fileName)
    {
      // Repository reset and recalculation run only after a successful import, so a failed import
      // leaves the loaded data untouched.
      bool succeeded = StatementOfChangesRepository.Instance.ImportStatementOfChanges(fileName);
      if (succeeded)
      {
        // The repository is reset so the imported file is read on next access, then all statement
        // of changes elements are recalculated from it.
        StatementOfChangesRepository.Reset();
        StatementOfChangesLogic.CalculateAllElements();
      }
      return succeeded;
    }

    /// <summary>
    /// Create a report without the invalid statement of changes.
    /// </summary>
    public void CreateReportWithInvalidStatementOfChanges()
    {
      PrintDialog.Execute(PrintDialogReportType.InvalideStatementOfChanges.GetDescription(), PrintDialogReportType.InvalideStatementOfChanges);
    }

    /// <summary>
    /// Validates the reconciliation element.
    /// </summary>
    /// <param name="reconciliationElementJson">The reconciliation element content as json.</param>
    /// <returns>the validation result</returns>
    public string ValidateReconciliationElement(string reconciliationElementJson)
    {
      var reconciliationElement = JavaScriptHelper.JsonDeserialize<ReconciliationElement>(reconciliationElementJson);
      return ReconciliationElementsRepository.Instance.ValidateReconciliationElement(reconciliationElement);
    }

    /// <summary>
    /// Validates the reconciliation value.
    /// </summary>
    /// <param name="gaapElementJson">The GAAP element as json.</param>
    /// <param name="reconciliationValueJson">The reconciliation value as json.</param>
    /// <returns>the validation result</returns>
    public string ValidateReconciliationValue(string gaapElementJson, string reconciliationValueJson)
    {
      var gaapElement = JavaScriptHelper.JsonDeserialize<GaapElement>(gaapElementJson);
      var reconciliationValue = JavaScriptHelper.JsonDeserialize<ReconciliationValue>(reconciliationValueJson);
      return ReconciliationElementsRepository.Instance.ValidateReconciliationValue(gaapElement, reconciliationValue);
    }

    /// <summary>
    /// Saves the reconciliation.
    /// </summary>
    /// <param name="reconciliationElementJson">The reconciliation element.</param>
    /// <returns>the changed elements in JSON format</returns>
    public string SaveReconciliation(string reconciliationElementJson)
    {
      const string METHOD_NAME = "ScriptManager::SaveCorrection()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          var reconciliationElement = JavaScriptHelper.JsonDeserialize<ReconciliationElement>(reconciliationElementJson);

          // Saving a reconciliation triggers no mapping recalculation, because of reversals and
          // reconciliations held in accounts; only changes reported by the observer are returned.
          ReconciliationElementsRepository.Instance.SaveOrUpdate(reconciliationElement);

          //!!!Do not recalculate with EBalance, because of storno and reconciliations in accounts.

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Deletes the correction.
    /// </summary>
    /// <param name="id">The that corrected element id.</param>
    /// <returns>the changed elements in JSON format</returns>
    public string DeleteCorrection(string id)
    {
      const string METHOD_NAME = "ScriptManager::DeleteCorrection()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          CorrectionElementsRepository.Instance.DeleteCorrection(id);

          // The element is looked up again after deleting the correction, so its value is
          // recalculated without it under the same rules as saving.
          GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
          if (gaapElement != null && !gaapElement.ReadOnly && !gaapElement.IsCalculated)
          {
            Mapping.CalculateElement(gaapElement);
          }

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Deletes the reconciliation.
    /// </summary>
    /// <param name="id">The that corrected element id.</param>
    /// <returns>the changed elements in JSON format</returns>
    public string DeleteReconciliation(string id)
    {
      const string METHOD_NAME = "ScriptManager::DeleteReconciliation()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          // As with saving a reconciliation, no mapping recalculation follows the delete.
          ReconciliationElementsRepository.Instance.DeleteReconciliation(id);

          //!!!Do not recalculate with EBalance, because of storno and reconciliations in accounts.

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Gets the correction hint.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns>
    /// the correction hint
    /// </returns>
    public string GetCorrectionHint(string id)
    {
      var hint = GaapElementsRepository.Instance.GetCorrectionHint(id);
      return hint;
    }

    /// <summary>
    /// Saves the statement of changes.
    /// </summary>
    /// <param name="key">The statement of changes key.</param>
    /// <param name="statementOfChangesValuesJson">The statement of changes values json.</param>
    /// <param name="statementOfChangesCommentsJson">The statement of changes comments json.</param>
    /// <param name="comment">The summant comment.</param>
    /// <returns>
    /// the changed elements in JSON format
    /// </returns>
    public string SaveStatementOfChanges(int key, string statementOfChangesValuesJson, string statementOfChangesCommentsJson, string comment)
    {
      const string METHOD_NAME = "ScriptManager::SaveStatementOfChanges()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          var statementOfChangesValues = JavaScriptHelper.JsonDeserialize<Dictionary<string, Dictionary<string, decimal?>>>(statementOfChangesValuesJson);
          var statementOfChangesComments = JavaScriptHelper.JsonDeserialize<Dictionary<string, Dictionary<string, string>>>(statementOfChangesCommentsJson);

          StatementOfChangesRepository.Instance.SaveOrUpdate(key, statementOfChangesValues, statementOfChangesComments, comment);

          GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
          // Calculated elements are skipped; for others each element they add to is recalculated,
          // deepest presentation level first, so lower levels are done before the totals built
          // from them.
          if (gaapElement != null && !gaapElement.IsCalculated)
          {
            // Ordering by descending level assumes deeper elements feed higher ones.
            foreach (AddToElement addToElement in gaapElement.Calculation.OrderByDescending(e => e.GaapElement.PresentationLevel))
            {
              StatementOfChangesLogic.CalculateStatementOfChangesElements(addToElement.GaapElement);
            }
          }

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Deletes the statement of changes.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>the changed elements in JSON format</returns>
    public string DeleteStatementOfChanges(int key)
    {
      const string METHOD_NAME = "ScriptManager::SaveStatementOfChanges()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          StatementOfChangesRepository.Instance.Delete(key);

          GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
          // Same recalculation order as in saving, run after the delete so the totals no longer
          // include the removed values.
          if (gaapElement != null && !gaapElement.IsCalculated)
          {
            foreach (AddToElement addToElement in gaapElement.Calculation.OrderByDescending(e => e.GaapElement.PresentationLevel))
            {
              StatementOfChangesLogic.CalculateStatementOfChangesElements(addToElement.GaapElement);
            }
          }

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Gets the changes fixed assets.
    /// </summary>
    /// <param name="statementOfChangesKey">The statement of changes key.</param>
    /// <returns></returns>
    public string GetChangesFixedAssets(int statementOfChangesKey)
    {
      return JavaScriptHelper.JsonSerializer(StatementOfChangesRepository.Instance.GetChangesFixedAssets(statementOfChangesKey));
    }

    /// <summary>
    /// Changeses the fixed assets changed.
    /// </summary>
    /// <param name="changesFixedAssetsJson">The changes fixed assets json.</param>
    /// <returns></returns>
    public string ChangesFixedAssetsChanged(string changesFixedAssetsJson)
    {
      var changesFixedAssets = JavaScriptHelper.JsonDeserialize<ChangesFixedAssets>(changesFixedAssetsJson);
      var result = StatementOfChangesRepository.Instance.ChangesFixedAssetsChanged(changesFixedAssets);
      return JavaScriptHelper.JsonSerializer(result);
    }

    /// <summary>
    /// Gets the changes fixed assets hint.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    public string GetChangesFixedAssetsHint(int key)
    {
      return ChangesFixedAssetsRepository.Instance.GetChangesFixedAssetsHint(key);
    }

    /// <summary>
    /// Determines whether this instance [can edit changes fixed assets text field] the specified key.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    public bool CanEditChangesFixedAssetsTextField(int key)
    {
      return ChangesFixedAssetsRepository.Instance.CanEditChangesFixedAssetsTextField(key);
    }

    /// <summary>
    /// Saves the changes fixed assets.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="comment">The comment.</param>
    /// <returns></returns>
    public string SaveChangesFixedAssets(int key, string comment)
    {
      var result = StatementOfChangesRepository.Instance.SaveChangesFixedAssets(key, comment);
      // All statement of changes elements are recalculated after saving, and the result from the
      // save is returned.
      StatementOfChangesLogic.CalculateAllElements();
      return JavaScriptHelper.JsonSerializer(result);
    }

    /// <summary>
    /// Gets the reconciliation hint.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns>
    /// the reconciliation hint
    /// </returns>
    public string GetReconciliationHint(string id)
    {
      var hint = ReconciliationElementsRepository.Instance.GetReconciliationHint(id);
      return hint;
    }

    /// <summary>
    /// Gets the statement of changes hint.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>
    /// the statement of changes hint
    /// </returns>
    public string GetStatementOfChangesHint(int key)
    {
      var hint = StatementOfChangesRepository.Instance.GetStatementOfChangesHint(key);
      return hint;
    }

    /// <summary>
    /// Gets the value of the given property name of the given key.
    /// </summary>
    /// <returns></returns>
    public string GetStatementOfChangesValue(int key, string propertyName)
    {
      Dictionary<string, decimal?> value = StatementOfChangesRepository.Instance.GetStatementOfChangesValue(key, propertyName);
      return JavaScriptHelper.JsonSerializer(value);
    }

    /// <summary>
    /// Sets the accounting filter to the statement of changes elements.
    /// </summary>
    /// <returns></returns>
    public void SetAccountingFilterToStatementOfChangesElements(int accountingFilter)
    {
      StatementOfChangesRepository.Instance.SetAccountingFilterToStatementOfChangesElements((AccountingType)accountingFilter);
    }

    /// <summary>
    /// Saves the submit proof of accounts.
    /// </summary>
    /// <param name="key">The submit proof accounts key.</param>
    /// <param name="selected">if set to <c>true</c> [selected].</param>
    /// <returns>
    /// the changed elements in JSON format
    /// </returns>
    public string SaveSubmitProofOfAccounts(int key, bool selected)
    {
      const string METHOD_NAME = "ScriptManager::SaveSubmitProofOfAccounts()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          // No recalculation follows, because of this submit proof of accounts part; only observed
          // changes are returned.
          SubmitProofOfAccountsRepository.Instance.SaveOrUpdate(key,selected);

          //!!!Do not recalculate with EBalance, because of this submit proof of accounts part.

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Applies the constraint on submit proof of accounts.
    /// </summary>
    /// <returns></returns>
    public void ApplyConstrainOnSubmitProofOfAccounts()
    {
      SubmitProofOfAccountsRepository.Instance.ApplyConstrainOnSubmitProofOfAccounts();
    }

    /// <summary>
    /// Sets the submit proof of accounts.
    /// </summary>
    /// <param name="submitProofOfAccountsType">Type of the submit proof of accounts.</param>
    /// <returns>
    /// the changed elements in JSON format
    /// </returns>
    public string SetSubmitProofOfAccounts(int submitProofOfAccountsType)
    {
      const string METHOD_NAME = "ScriptManager::SetSubmitProofOfAccounts()";

      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          GaapRepositoryObserver.CollectElementsChanged = true;

          // The integer from the page is cast to the type enum; the same no-recalculation rule
          // applies.
          SubmitProofOfAccountsRepository.Instance.SetSubmitProofOfAccounts((SubmitProofOfAccountsType) submitProofOfAccountsType);

          //!!!Do not recalculate with EBalance, because of this submit proof of accounts part.

          var result = JavaScriptHelper.JsonSerializer(GaapRepositoryObserver.ElementsChanged);

          GaapRepositoryObserver.CollectElementsChanged = false;

          return result;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();

        return null;
      }
    }

    /// <summary>
    /// Gets the check summ for e bilanz.
    /// </summary>
    /// <returns>
    /// the check summ for e bilanz
    /// </returns>
    public decimal GetCheckSummForEBilanz()
    {
      return GaapElementsRepository.Instance.GetCheckSummForEBilanz();
    }

    /// <summary>
    /// Gets the check summ for reconciliation.
    /// </summary>
    /// <returns></returns>
    public decimal GetCheckSummForReconciliation()
    {
      return GaapElementsRepository.Instance.GetCheckSummForReconciliation();
    }

    /// <summary>
    /// Gets the external links data.
    /// </summary>
    /// <returns></returns>
    public string GetExternalLinksData()
    {
      const string METHOD_NAME = "ScriptManager::GetExternalLinksData()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          XDocument externalLinks = FilesManager.GetExternalLinksData();
          return externalLinks != null ? externalLinks.ToString() : null;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
        return null;
      }
    }

    /// <summary>
    /// Validates the E Bilanz report.
    /// </summary>
    public string ValidateReport()
    {
      const string METHOD_NAME = "ScriptManager::ValidateReport()";
      var result = string.Empty;
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // A busy file is written for the duration of the validation and removed on every path,
          // including both failure paths.
          FilesManager.WriteBusyFile();
          result = ElsterWrapper.ValidateReport(_form.Handle);
          // The result is HTML-encoded before line breaks become "<BR>" tags, so those tags are
          // the only markup the page receives; for example "a<b" plus a new line becomes
          // "a&lt;b<BR>".
          result = WebUtility.HtmlEncode(result);
          result = result.Replace(Environment.NewLine, "<BR>");
          FilesManager.DeleteBusyFile();
        }
      }
      catch (CriticalException ex)
      {
        FilesManager.DeleteBusyFile();

        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }
      catch (Exception exception)
      {
        FilesManager.DeleteBusyFile();

        _log.Error(METHOD_NAME + "->" + exception.Message);
        CustomMessageBox.Show(exception.Message, FilesManager.GetApplicationName());

        throw;
      }

      return result;
    }

    /// <summary>
    /// Saves the validation report result.
    /// </summary>
    public void SaveValidationReportResult()
    {
      // Validation runs again here and its result is passed to the print dialog as the validation
      // result report.
      EBalanceWriter.PrintDialog.Execute("Ergebnis der Prüfung", PrintDialogReportType.ValidationResult, ElsterWrapper.ValidateReport(_form.Handle));
    }

    /// <summary>
    /// Validates the E Bilanz report and send it to Elster.
    /// </summary>
    public void SendReportToElster()
    {
      const string METHOD_NAME = "ScriptManager::SendReportToElster()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          // The busy file brackets the submission the same way as in validation.
          FilesManager.WriteBusyFile();
          ElsterWrapper.SendReportToElster(_form.Handle);
          FilesManager.DeleteBusyFile();
        }
      }
      catch (CriticalException ex)
      {
        FilesManager.DeleteBusyFile();

        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }
      catch (Exception exception)
      {
        FilesManager.DeleteBusyFile();

        _log.Error(METHOD_NAME + "->" + exception.Message);
        CustomMessageBox.Show(exception.Message, FilesManager.GetApplicationName());

        throw;
      }
    }

    /// <summary>
    /// Creates the E Bilanz report.
    /// </summary>
    /// <returns>the xml documend as string</returns>
    public string GetEBalanceXbrlReport()
    {
      const string METHOD_NAME = "ScriptManager::GetEBalanceXbrlReport()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          XDocument report = Writer.CreateReport();
          var xmlReport = report != null ? report.ToString() : null;
          // The report is also written to the working folder as "EBalance.xbrl", in addition to
          // being returned as text.
          var pathAndFilename = Path.Combine(FilesManager.GetWorkingFolder(), "EBalance.xbrl");
          // The file is written after the string is taken, so the returned text and the saved file
          // come from the same report.
          if (report != null)
            report.Save(pathAndFilename);
          return xmlReport;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
        return null;
      }
    }

    /// <summary>
    /// Creates the HTML report.
    /// </summary>
    /// <param name="taxonomyFilter">The taxonomy filter.</param>
    /// <returns></returns>
    public string GetEBalanceHtmlReport(int taxonomyFilter)
    {
      const string METHOD_NAME = "ScriptManager::GetEBalanceHtmlReport()";
      try
      {
        using (Track.Scopes["EBalanceCenter.Scriptmanager"].Start(METHOD_NAME))
        {
          XDocument report = HtmlReport.CreateReport((TaxonomyFilterTypes)taxonomyFilter);
          var xmlReport = report != null ? report.ToString() : null;
          // The literal "/n/r" sequence in the report text is replaced by a break tag for the
          // page.
          return xmlReport != null ? xmlReport.Replace("/n/r", "</br>") : null;
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
        return null;
      }
    }

    /// <summary>
    /// Show the save dialog and write the given data as xml file.
    /// </summary>
    /// <param name="jsonTableData">The json table data.</param>
    public void DownloadTableData(string jsonTableData)
    {
      const string METHOD_NAME = "ScriptManager::DownloadTableData()";
      try
      {
        // Each row of the table data becomes one "value" element, and each cell one attribute
        // named by its key.
        var tableData = JavaScriptHelper.JsonDeserialize<IList<KeyValue[]>>(jsonTableData);

        var tempPathAndFilename = Path.Combine(FilesManager.GetWorkingFolder(), "temp.xml");
        // The dialog is preset to a temp file in the working folder and limited to XML files.
        var saveFileDialog = new SaveFileDialog
        {
          FileName = tempPathAndFilename,
          Filter = "XML File|*.xml"
        };

        // Nothing is written when the user cancels the dialog.
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          var values = new XDocument();
          var valuesElement = new XElement("values");
          values.Add(valuesElement);
          foreach (KeyValue[] row in tableData)
          {
            var rowElement = new XElement("value");
            foreach (KeyValue cell in row)
            {
              // A null key or value is written as an empty string.
              rowElement.Add(new XAttribute(cell.Key ?? "", cell.Value ?? ""));
            }
            valuesElement.Add(rowElement);
          }
          values.Save(saveFileDialog.FileName);
        }
      }
      catch (CriticalException ex)
      {
        _log.Error(METHOD_NAME + "->" + ex.Message);
        CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());

        Close();
      }
    }

    /// <summary>
    /// Logging start the method.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <returns></returns>
    public void LoggingStart(string functionName)
    {
      // Calls from the page script are tracked under their own tracker, with the function name as
      // both key and text.
      Track.Trackers["EBalanceCenter.Scriptmanager.JavaScript"].Start(functionName, functionName);
    }

    /// <summary>
    /// Logging stop the method.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <returns></returns>
    public void LoggingStop(string functionName)
    {
      Track.Trackers["EBalanceCenter.Scriptmanager.JavaScript"].Stop(functionName, functionName);
    }

    /// <summary>
    /// Logging a step in the method.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <param name="textAppendix">The text appendix.</param>
    /// <returns></returns>
    public void LoggingCheck(string functionName, string textAppendix)
    {
      // The step text is added to the function name with an arrow, so "Load" with "done" gives
      // "Load->done".
      Track.Trackers["EBalanceCenter.Scriptmanager.JavaScript"].Check(functionName, functionName + "->" + textAppendix);
    }

    /// <summary>
    /// Logging an information.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <param name="textAppendix">The text appendix.</param>
    /// <returns></returns>
    public void LoggingInfo(string functionName, string textAppendix)
    {
      _log.Info(functionName + "->" + textAppendix);
    }

    /// <summary>
    /// Logging the error.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <param name="textAppendix">The text appendix.</param>
    /// <returns></returns>
    public void LoggingError(string functionName, string textAppendix)
    {
      _log.Error(functionName + "->" + textAppendix);
    }

    /// <summary>
    /// Logging the warning.
    /// </summary>
    /// <param name="functionName">Name of the function.</param>
    /// <param name="textAppendix">The text appendix.</param>
    /// <returns></returns>
    public void LoggingWarning(string functionName, string textAppendix)
    {
      _log.Warn(functionName + "->" + textAppendix);
    }

    /// <summary>
    /// Determines if the current Page has Help or News.
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns>
    /// True or False
    /// </returns>
    public bool HasHelpNews(string strIndex)
    {
      return _helpnews.HasHelpNews(strIndex);
    }

    /// <summary>
    /// Is Indicator of Number of Entries needed?
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns></returns>
    public bool HasHelpNewsActive(string strIndex)
    {
        return _helpnews.HasHelpNewsActive(strIndex);
    }

    /// <summary>
    /// Switches to Help on return click in HTML
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns>
    /// Help or News Window
    /// </returns>
    public void ShowHelpNews(string strIndex)
    {
      _helpnews.ShowHelpNews(strIndex);
    }

    /// <summary>
    /// Opens Help with a defined OnTopicId
    /// </summary>
    /// <returns></returns>
    public void ShowHelpFile(string strHelpFile, string strContext)
    {
      HelpNews.ShowHelpFile(strHelpFile, strContext);
    }

    /// <summary>
    /// Shows the WissensDatenbank
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns></returns>
    public void ShowWissen(string strIndex)
    {
      _helpnews.ShowWissen(strIndex);
    }

    /// <summary>
    /// Shows the FAQ
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns></returns>
    public void ShowFAQ(string strIndex)
    {
      _helpnews.ShowFAQ(strIndex);
    }

    /// <summary>
    /// Shows the Helpcode site
    /// </summary>
    /// <param name="strIndex"></param>
    /// <returns></returns>
    public void ShowHelpcode(string strIndex)
    {
      _helpnews.ShowHelpcode(strIndex);
    }

    /// <summary>
    /// Shows the help video screen
    /// </summary>
    public void ShowVideo(string strUrl)
    {
      HelpNews.ShowVideo(strUrl);
    }

    public string ParseDate(string text)
    {
      return DateTimeTool.CovertDateTextToJSDateText(text);
    }

    public void DoBackup()
    {
        BackupRestore.StartBackup();
    }

    public void DoRestore()
    {
        // Data is migrated and the application restarted only after a restore that returned true;
        // a cancelled or failed restore leaves the current session as is.
        if (BackupRestore.StartRestore())
        {
            // The restored folder is migrated before the restart, so the reset repositories read
            // data in the current format.
            MigrationData.MigrateDataFromFolder(FilesManager.GetWorkingFolder());
            RestartApplication();
        }
    }

    #region helper classes
    /// <summary>
    /// Class used to modify data table values in the HTML page.
    /// </summary>
    [DataContract]
    public class KeyValue
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="KeyValue"/> class.
      /// </summary>
      public KeyValue()
      {
        
      }

      /// <summary>
      /// Gets or sets the key.
      /// </summary>
      /// <value>
      /// The key.
      /// </value>
      [DataMember]
      public string Key { get; set; }

      /// <summary>
      /// Gets or sets the value.
      /// </summary>
      /// <value>
      /// The value.
      /// </value>
      [DataMember]
      public string Value { get; set; }
    }

    /// <summary>
    /// Validate Mapping Message
    /// </summary>
    [DataContract]
    public class ValidateMappingMessage
    {
      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateMappingMessage"/> class.
      /// </summary>
      public ValidateMappingMessage()
      {
          
      }

      /// <summary>
      /// Gets or sets the error message.
      /// </summary>
      /// <value>
      /// The error message.
      /// </value>
      [DataMember]
      public string ErrorMessage { get; set; }

      /// <summary>
      /// Gets or sets the hint.
      /// </summary>
      /// <value>
      /// The hint.
      /// </value>
      [DataMember]
      public string Hint { get; set; }
    }
    #endregion
  }
}
