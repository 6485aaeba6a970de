/*
 * Groups the string keys that modules share: active document ids, data binding and binding action
 * names, command names, event broker topics, UI extension sites and workspace names. Every member
 * is a public const string, so C# compiles its value into each place that uses it, and consumers
 * meet on the string value, not on the member name. Several values differ from their member names.
 * For example, CompanySelectionCommand is "ShowCompanySelection", so anything matched against it
 * must use that value.
 */
namespace Tallatix.ApplicationFrame.Infrastructure.Constants
{
  public class IActiveDocumentIdentifiers
  {
    public const string LogeProInfoDoc = "idLogeProInfoDoc";
    public const string LogeProLexCheckViewDoc = "idLogeProLexCheckViewDoc";
  }

  /// <summary>
  /// These names serve both as binding keys and as action names. BasePresenter marks its HelpAction
  /// method with this class's HelpAction constant, so the view's action and that method meet on the
  /// value "HelpAction".
  /// </summary>
  public class IDataBindingIdentifiers
  {
    public const string Current = "Current";
    public const string Parameter1 = "Parameter1";
    public const string Parameter2 = "Parameter2";
    public const string Parameter3 = "Parameter3";
    public const string List = "List";
    public const string SetCurrentIndex = "SetCurrentIndex";
    public const string SaveAction = "SaveAction";
    public const string DeleteAction = "DeleteAction";
    public const string CancelAction = "CancelAction";
    public const string HelpAction = "HelpAction";
    public const string Presenter = "Presenter";
  }

  /// <summary>
  /// Declares no identifiers.
  /// </summary>
  public class IMenuItemIdentifiers
  {
  }

  /// <summary>
  /// Most values carry a "Show" prefix that the member name lacks. DakotaFetchCommand is the
  /// exception, since its value equals its name.
  /// </summary>
  public class ICommandNames
  {
    public const string ViewButton = "ViewButton";
    public const string CompanySelectionCommand = "ShowCompanySelection";
    public const string CostCenterCommand = "ShowCostCenter";
    public const string CostUnitCommand = "ShowCostUnit";
    public const string CompensationBoardCommand = "ShowCompensationBoard";
    public const string CompensationBoardOverviewCommand = "ShowCompensationBoardOverview";
    public const string HealthInsuranceCommand = "ShowHealthInsurance";
    public const string PensionFundsCommand = "ShowPensionFunds";
    public const string FederalStatesCommand = "ShowFederalStates";
    public const string RiskClassCommand = "ShowRiskClass";
    public const string HolidaysCommand = "ShowHolidays";
    public const string PayTypesCommand = "ShowPayTypes";
    public const string GroupAccidentInsuranceCommand = "ShowGroupAccidentInsurance";
    public const string DakotaFetchCommand = "DakotaFetchCommand";
    public const string JobReferenceCommand = "ShowJobReference";
    public const string DakotaResendCommand = "ShowDakotaResend";
  }

  /// <summary>
  /// A publisher and a subscriber only meet when both use the same topic string, including the
  /// dotted prefix that some values carry, such as "TraineeNoPay." or "Shell.".
  /// </summary>
  public class IEventTopicNames
  {
    public const string StatusUpdate = "StatusUpdate";
    public const string UpdatePayItems = "TraineeNoPay.UpdatePayItems";
    public const string ShowMessageBox = "ShowMessageBox";
    public const string PlausibilityCheck = "TraineeNoPay.PlausibilityCheck";
    public const string WorkspaceStateChanged = "Shell.WorkspaceStateChanged";
    public const string UpdateStep = "UpdateStep";
  }

  public class IuiExtensionSiteNames
  {
    public const string MainMenu = "MainMenu";
    public const string MainToolbar = "MainToolbar";
    public const string MainStatus = "MainStatus";
  }

  /// <summary>
  /// ActionName holds "LayoutWorkspace" and ModalWindows holds "PresenterWorkspace", so any
  /// workspace registered or looked up through these constants uses those values.
  /// </summary>
  public class IWorkspaceNames
  {
    public const string ActionName = "LayoutWorkspace";
    public const string ModalWindows = "PresenterWorkspace";
    public const string LeftWorkspace = "LeftWorkspace";
    public const string RightWorkspace = "RightWorkspace";
  }
}
