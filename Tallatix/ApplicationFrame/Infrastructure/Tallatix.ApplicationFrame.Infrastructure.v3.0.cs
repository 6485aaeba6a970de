/*
 * Declares shared contracts for the application frame: view and presenter interfaces that expose
 * validation state and focus control, enums for menu placement and wizard buttons, a command
 * abstraction, and service contracts for actions, module configuration, entity translation,
 * impersonation and workspace lookup. Every member is abstract, so behavior comes from
 * implementing types.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
	/// <summary>
	/// Adds a workspace for hosting wizard content on top of the IView contract.
	/// </summary>
	public interface IBaseWizardView : Tallatix.ApplicationFrame.Infrastructure.IView, Valvavel.Core.Presentation.UniversalDataBinding.IViewBase
	{
		Tallatix.ApplicationFrame.CompositeUI.SmartParts.IWorkspace WizardWorkspace { get; }
	}

	public interface IView : Valvavel.Core.Presentation.UniversalDataBinding.IViewBase
	{
		bool HasPlausiError { get; }

		/// <summary>
		/// The indexArray is a params array, so callers can pass no indices at all or list them
		/// inline.
		/// </summary>
		bool IsSetFocusPossible(string bindingName, string propertyName, params int[] indexArray);

		bool SetFocus(string bindingName, string propertyName, params int[] indexArray);

		/// <summary>
		/// This overload cannot use params because another parameter follows the array; the
		/// severity is nullable, so null is a valid argument.
		/// </summary>
		bool SetFocus(string bindingName, string propertyName, int[] indexArray, Tallatix.BusinessComponents.Core.Objects.RuleSeverity? severity);

		bool IsVisible { get; }

		System.Drawing.Color RestrictedAccessibleBackColor { get; }
	}

	public interface IWorkItemController
	{
		void Run();
	}

	/// <summary>
	/// Members carry explicit numbers, so reordering them in source does not change their integer
	/// values.
	/// </summary>
	public enum MenuItemPosition
	{
		BeginParentMenuItem = 0,
		EndParentMenuItem = 1,
		AfterPositionMenuItem = 2,
		BeforePositionMenuItem = 3,
		ReplacePositionMenuItem = 4,
	}

	public enum MenuItemType
	{
		Button = 0,
		Popup = 1,
		Separator = 2,
	}

	public enum WizardPageBrowseButtons
	{
		ExtraBackNextSaveCancel = 0,
		BackNextSaveCancel = 1,
		SaveCancel = 2,
		Close = 3,
		BackNextCancel = 4,
	}

}

namespace Tallatix.ApplicationFrame.Infrastructure.Commands
{
	public interface ICommand
	{
		void Execute();
	}

	public interface ISupportsTimeout
	{
		int Timeout { get; set; }
	}

}

namespace Tallatix.ApplicationFrame.Infrastructure.PF
{
	/// <summary>
	/// Pairs with ISmartPartViewEx: each side exposes the other through a settable property, so the
	/// presenter and the view can be linked in either direction.
	/// </summary>
	public interface IPresenterEx : Tallatix.ApplicationFrame.CompositeUI.SmartParts.IPresenter, Tallatix.ApplicationFrame.CompositeUI.SmartParts.ISmartPartInfoProvider, Valvavel.Core.Presentation.UniversalDataBinding.IModel
	{
		Tallatix.ApplicationFrame.Infrastructure.PF.ISmartPartViewEx View { get; set; }

		void OnViewFirstTimeActivated();

		bool HasPlausiError { get; }

		void AfterDependenciesInjection();
	}

	/// <summary>
	/// Repeats the focus and validation members of IView, so one class can implement both
	/// interfaces with a single set of methods.
	/// </summary>
	public interface ISmartPartViewEx : Tallatix.ApplicationFrame.CompositeUI.SmartPartView.ISmartPartView, Valvavel.Core.Presentation.UniversalDataBinding.IViewBase
	{
		Tallatix.ApplicationFrame.Infrastructure.PF.IPresenterEx Presenter { get; set; }

		bool HasPlausiError { get; }

		bool IsSetFocusPossible(string bindingName, string propertyName, params int[] indexArray);

		bool SetFocus(string bindingName, string propertyName, params int[] indexArray);

		bool SetFocus(string bindingName, string propertyName, int[] indexArray, Tallatix.BusinessComponents.Core.Objects.RuleSeverity? severity);

		bool IsVisible { get; }

		System.Drawing.Color RestrictedAccessibleBackColor { get; }

		System.IntPtr HWnd { get; }
	}

}

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
	/// <summary>
	/// The object-typed caller and target match the parameters of IActionCondition.CanExecute.
	/// </summary>
	public delegate void ActionDelegateService(object caller, object target);

	public interface IActionCondition
	{
		bool CanExecute(string action, Tallatix.ApplicationFrame.CompositeUI.WorkItem context, object caller, object target);
	}

	public interface IDependentModuleInfo : Tallatix.ApplicationFrame.CompositeUI.Configuration.IModuleInfo
	{
		System.Collections.Generic.IList<string> Dependencies { get; }

		string Name { get; }
	}

	public interface IEntityTranslator
	{

		/// <summary>
		/// The Type-based members serve callers that know types only at runtime; the generic ones
		/// fix the types at compile time.
		/// </summary>
		bool CanTranslate(System.Type targetType, System.Type sourceType);

		bool CanTranslate<TTarget, TSource>();

		/// <summary>
		/// The translation service is passed in alongside the source object.
		/// </summary>
		object Translate(Tallatix.ApplicationFrame.Infrastructure.Services.IEntityTranslatorService service, System.Type targetType, object source);

		TTarget Translate<TTarget>(Tallatix.ApplicationFrame.Infrastructure.Services.IEntityTranslatorService service, object source);
	}

	/// <summary>
	/// Being IDisposable, the context returned by Impersonate can be scoped with a using block, and
	/// Undo is also available as an explicit call.
	/// </summary>
	public interface IImpersonationContext : System.IDisposable
	{
		object State { get; set; }

		void Undo();
	}

	public interface IImpersonationService
	{
		Tallatix.ApplicationFrame.CompositeUI.Services.IAuthenticationService AuthenticationService { get; }

		Tallatix.ApplicationFrame.Infrastructure.Services.IImpersonationContext Impersonate();
	}

	public interface IModuleInfoStore
	{
		/// <summary>
		/// Despite its verb-like name, this is a read-only property.
		/// </summary>
		string GetModuleListXml { get; }
	}

	public interface IProfileCatalogService
	{
		string GetProfileCatalog(string[] roles);

		string UniformResourceLocator { get; set; }
	}

	public interface ISolutionProfileParser
	{
		/// <summary>
		/// Parse returns IModuleInfo items; where one is an IDependentModuleInfo, its Dependencies
		/// list names other modules.
		/// </summary>
		Tallatix.ApplicationFrame.CompositeUI.Configuration.IModuleInfo[] Parse(string xml);
	}

	public interface IWorkspaceLocatorService
	{
		Tallatix.ApplicationFrame.CompositeUI.SmartParts.IWorkspace FindContainingWorkspace(Tallatix.ApplicationFrame.CompositeUI.WorkItem workItem, object smartPart);
	}
}
