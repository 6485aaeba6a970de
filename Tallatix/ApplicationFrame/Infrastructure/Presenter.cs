using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Valvavel.Core.Presentation.UniversalDataBinding;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Tallatix.ApplicationFrame.Infrastructure.Commands;
using Tallatix.ApplicationFrame.Infrastructure.Services;
using Tallatix.ApplicationFrame.Modules.HelpProvider.Services;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    /// <summary>
    /// An abstract class that specifies the implementation of some elements
    /// of an ApplicationFrame presenter.
    /// </summary>
    public abstract class Presenter : PresenterBase,
                                        IModel,
                                        IDataErrorInfo,
                                        INotifyPropertyChanged,
                                        ISmartPartInfoProvider
    {
        /// <summary>
        /// Set once the view is found among the work item's smart parts; the Id getter retries the
        /// lookup while it is still null.
        /// </summary>
        private string _id;
        private bool _stateDependencyEventhandlersAdded = false;
        private Dictionary<string, PropertyInfo> _smartPartDependingProperties;
        /// <summary>
        /// Static, so one re-entrancy guard per property name is shared by every presenter; the
        /// constructor still replaces it with a fresh dictionary each time a presenter is created.
        /// </summary>
        private static Dictionary<string, bool> _smartPartDependenciesAlreadyFired;
        private bool _smartPartDependenciesChanging;
        /// <summary>
        /// Static like the smart part guard, and also reset by every constructor. A presenter built
        /// while another is firing a property can clear that presenter's guard.
        /// </summary>
        private static Dictionary<string, bool> _statesAlreadyFired;
        private Dictionary<string, PropertyInfo> _stateDependingProperties;
        /// <summary>
        /// Together with _changedPropertyName, this lets State_StateChanged ignore the echo of a
        /// state value this presenter is writing itself.
        /// </summary>
        private bool _changingFromInside;
        private string _changedPropertyName;
        private bool _workspaceEventhandlersAdded;
        private IHelpProviderService _helpProviderService;
        private WorkItem _workItem;
        private string _error;
        private PairValueDictionary<string, int, string> _propertyReplacements;

        /// <summary>
        /// Creates an instance of the Presenter.
        /// </summary>
        protected Presenter()
            : base()
        {
            // These assignments replace the static dictionaries for all instances, not just this
            // one.
            _statesAlreadyFired = new Dictionary<string, bool>();
            _smartPartDependenciesAlreadyFired = new Dictionary<string, bool>();

            _stateDependingProperties =
                new Dictionary<string, PropertyInfo>();
            _smartPartDependingProperties =
                new Dictionary<string, PropertyInfo>();

            _propertyReplacements = new PairValueDictionary<string, int, string>();

            // Runs in the base constructor, before any derived field initializers or constructor
            // bodies. It reads only attributes through reflection on the runtime type.
            MapProperties();
        }

        /// <summary>
        /// Overwrite this method if you need to add workspace eventhandlers for
        /// your presenter. E.g. if you are dependant on workspace removed or activated
        /// events. This method is called automatically on the OnViewReady event.
        /// </summary>
        protected virtual void AddWorkspaceEventHandlers()
        {
            // The flag is set before the lookups, so a presenter whose workspace can't be found
            // yet will not try again on a later OnViewReady.
            if (!_workspaceEventhandlersAdded)
            {
                _workspaceEventhandlersAdded = true;
                if (WorkItem != null)
                {
                    IWorkspaceLocatorService wservice = WorkItem.Services.Get<IWorkspaceLocatorService>();
                    if (wservice != null)
                    {
                        IWorkspace myWorkspace = wservice.FindContainingWorkspace(WorkItem, this.View);
                        if (myWorkspace != null)
                        {
                            myWorkspace.SmartPartClosing += new EventHandler<WorkspaceCancelEventArgs>(wks_SmartPartClosing);
                            myWorkspace.SmartPartActivated += new EventHandler<WorkspaceEventArgs>(wks_SmartPartActivated);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrite this method if you need to remove workspace eventhandlers for
        /// your presenter. 
        /// </summary>
        protected virtual void RemoveWorkspaceEventHandlers()
        {
            if (_workspaceEventhandlersAdded)
            {
                // The flag is cleared even when no workspace is found. The handlers then stay
                // attached to a workspace that can no longer be located.
                _workspaceEventhandlersAdded = false;
                if (WorkItem != null)
                {
                    IWorkspaceLocatorService wservice = WorkItem.Services.Get<IWorkspaceLocatorService>();
                    if (wservice != null)
                    {
                        IWorkspace myWorkspace = wservice.FindContainingWorkspace(WorkItem, this.View);
                        if (myWorkspace != null)
                        {
                            // A new delegate for the same instance method compares equal, so this
                            // removes the handler added in AddWorkspaceEventHandlers.
                            myWorkspace.SmartPartClosing -= new EventHandler<WorkspaceCancelEventArgs>(wks_SmartPartClosing);
                            myWorkspace.SmartPartActivated -= new EventHandler<WorkspaceEventArgs>(wks_SmartPartActivated);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the workitem that is associated with the presenter.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set
            {
                _workItem = value;
                // Throws if the injected value is null. The loop takes the key under which this
                // presenter's view is registered as a smart part.
                foreach (KeyValuePair<string, object> sp in _workItem.SmartParts)
                {
                    if (sp.Value == this.View)
                    {
                        _id = sp.Key;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the id of the smart part.
        /// </summary>
        public string Id
        {
            get
            {
                // Lazy lookup for when the work item was injected before the view was registered.
                // If the view is never found, this stays null and the scan repeats on every call.
                if (_id == null)
                {
                    foreach (KeyValuePair<string, object> sp in _workItem.SmartParts)
                    {
                        if (sp.Value == this.View)
                        {
                            _id = sp.Key;
                            break;
                        }
                    }
                }

                return _id;
            }
        }
        

        /// <summary>
        /// Closes the presenter. Removes all containing items from the collection of
        /// the related workitem and disposes itself.
        /// </summary>
        protected override void CloseView()
        {
            if (WorkItem != null)
            {
                // The close action runs while the binding component is still alive, so
                // ClosePresenter can detach handlers before Dispose.
                View.DataBindingComponent.RunAction("ClosePresenter");
                View.DataBindingComponent.Dispose();

                IWorkspaceLocatorService wservice = WorkItem.Services.Get<IWorkspaceLocatorService>();
                if (wservice != null)
                {
                    IWorkspace myWorkspace = wservice.FindContainingWorkspace(WorkItem, this.View);
                    if (myWorkspace != null)
                    {
                        myWorkspace.Close(this.View);
                    }
                }
            }
        }

        /// <summary>
        /// Overwrite this method if you need to add workspace eventhandlers.
        /// Otherwise, you can overwrite the AddWorkspaceEventHandlers und
        /// RemoveWorkspaceEventHandlers methods.
        /// </summary>
        public override void OnViewReady()
        {
            AddWorkspaceEventHandlers();
        }

        void wks_SmartPartActivated(object sender, WorkspaceEventArgs e)
        {
            // Every presenter in the workspace gets this event, so only events for this
            // presenter's own view are passed on.
            if (e.SmartPart == this.View)
            {
                this.SmartPartActivated(sender, e);
            }
        }

        /// <summary>
        /// Overwrite this method if you need to get notified when the SmartPart
        /// is activated. Catches the event smartpart activated of the Workspace.
        /// </summary>
        protected virtual void SmartPartActivated(object sender, WorkspaceEventArgs e)
        {
        }

        void wks_SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            if (e.SmartPart == this.View)
            {
                this.SmartPartClosing(sender, e);
            }
        }

        /// <summary>
        /// Overwrite this method if you need to get notified when the SmartPart
        /// is closing. We catch the event smartpart closing of the Workspace.
        /// </summary>
        protected virtual void SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
        }

        /// <summary>
        /// Is called when the view has been set by the AttachView method.
        /// Here you can put your own initialization routines that can be performed
        /// on creation of a new presenter.
        /// </summary>
        protected override void OnViewSet()
        {
            // Order matters. State-dependent properties are filled and the hook runs before
            // bindings and actions are set up, and handlers are attached last, so the initial
            // assignments do not trigger the change handlers.
            InitStateDependencyProperties();
            OnStateDependencyPropertiesInitialized();
            InitSmartPartDependencyProperties();
            InitBindings();                     // --> model
            InitActions();
            AddStateDependencyEventHandlers();
            AddSmartPartDependencyEventHandlers();
        }

        /// <summary>
        /// Gets and sets the help provider service.
        /// </summary>
        [ServiceDependency]
        public IHelpProviderService HelpProviderService
        {
            get { return _helpProviderService; }
            set { _helpProviderService = value; }
        }

        /// <summary>
        /// Overwrite this method if you need to perform actions when the HelpAction is called.
        /// Do not forget to call this method to ensure that the help is called afterwards too.
        /// </summary>
        [BindingAction("HelpAction")]
        public virtual void HelpAction()
        {
            // The field is tested but the property is used. An override of HelpProviderService
            // would be bypassed by this test.
            if (_helpProviderService != null)
            {
                HelpProviderService.CallHelp(this.View.GetType().FullName);
            }
        }

        /// <summary>
        /// Is called when a presenter is closed. You can overwrite this method to
        /// perform additional actions to clear ressources.
        /// </summary>
        [BindingAction("ClosePresenter")]
        public override void ClosePresenter()
        {
            // Each Remove method checks its own flag or work item, so calling ClosePresenter twice
            // does no harm.
            RemoveStateDependencyEventHandlers();
            RemoveSmartPartDependencyEventHandlers();
            RemoveWorkspaceEventHandlers();
        }

        /// <summary>
        /// Returns the (private) PropertyReplacements dictionary from the presenter.
        /// You can fill them via using the PropertyReplacementAttribute.
        /// </summary>
        public PairValueDictionary<string, int, string> PropertyReplacements
        {
            get { return _propertyReplacements; }
        }

        /// <summary>
        /// Verifies if a property name does exist.
        /// If not, InvalidOperationException is generated.
        /// </summary>
        /// <param name="propertyName">Name of a possibly to check property.</param>
        protected void VerifyPropertyExists(string propertyName)
        {
            if (this.GetType().GetProperty(propertyName) == null)
            {
                throw new InvalidOperationException("Property Name " + propertyName + " not found");
            }
        }

        /// <summary>
        /// Returns the string 'unknown' that can be used as a propertyPath
        /// in methods from this class like SetFocus and SetFocusAccordingPlausi.
        /// This should be used only in exceptional cases.
        /// </summary>
        public static string FocusPropertyNameUnknownValue
        {
            // Constant sentinel for SetFocus when the exact property path can't be found.
            get { return "unknown"; }
        }

        /// <summary>
        /// Depth-first search for the first business object that has a non-empty FocusPropertyPath.
        /// For example, a list whose item 2 holds a child list whose item 0 has the error gives
        /// indexArray {2, 0}; the path is the item's own FocusPropertyPath, with any property names
        /// that led there added in front.
        /// </summary>
        private static bool FindPlausiErrorByObject(object obj,
                                                    bool clearWhenFound,
                                                    out string propertyPath,
                                                    out int[] indexArray,
                                                    out RuleSeverity severity)
        {
            propertyPath = "";
            indexArray = null;
            severity = default(RuleSeverity);
            if (obj == null)
            {
                return false;
            }
            IBusinessObject bo = obj as IBusinessObject;
            if (bo != null && !string.IsNullOrEmpty(bo.FocusPropertyPath))
            {
                propertyPath = bo.FocusPropertyPath;
                severity = bo.FocusSeverity;
                if (clearWhenFound)
                {
                    // When clearWhenFound is set, the error mark is consumed, so the next search
                    // finds the following error instead of the same one.
                    bo.FocusPropertyPath = "";
                }
                return true;
            }

            IList bc = obj as IList;
            if (bc != null)
            {
                // Lists add their item index to the front of the index array; they add no path
                // segment.
                for (int i = 0; i < bc.Count; i++)
                {
                    string childKey;
                    int[] childIndexArray;
                    if (
                        FindPlausiErrorByObject(bc[i], clearWhenFound, out childKey, out childIndexArray, out severity)
                        )
                    {
                        propertyPath = childKey;
                        int cnt = (childIndexArray != null) ? childIndexArray.Length : 0;
                        indexArray = new int[1 + cnt];
                        indexArray[0] = i;
                        for (int j = 0; j < cnt; j++) indexArray[j + 1] = childIndexArray[j];
                        return true;
                    }
                }
                return false;
            }

            foreach (PropertyInfo pinfo in
                obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // nicht rekursiv innerhalb der eigenen BO-Instanz in das parent gehen.
                if (pinfo.Name != "Parent" &&
                    pinfo.Name != "HasPlausiError" &&
                    pinfo.Name != "BrokenRulesCollection")
                {
                    object value = null;

                    bool getValueExceptionOccured = false;
                    // Getters that throw are treated as having no value, so one bad property does
                    // not stop the search.
                    try
                    {
                        value = pinfo.GetValue(obj, null);
                    }
                    catch (Exception)
                    {
                        getValueExceptionOccured = true;
                    }

                    if (!getValueExceptionOccured)
                    {
                        // Only business objects and business collections are searched further;
                        // plain values never hold a focus path.
                        if (value is IBusinessObject || value is IBusinessCollection)
                        {

                            // Propertyname has been found
                            string childKey;
                            int[] childIndexArray;
                            if (
                                FindPlausiErrorByObject(value, clearWhenFound, out childKey, out childIndexArray, out severity))
                            {
                                // The property name is added in front, so a nested error comes out
                                // as, for example, Address.Street.
                                propertyPath = pinfo.Name + "." + childKey;
                                indexArray = childIndexArray;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        private IBindingDictionary GetBindingDictionaryFromView()
        {
            if (View == null)
            {
                throw new InvalidOperationException("No View set");
            }
            DataBindingComponent dbc = View.DataBindingComponent;
            if (dbc == null)
            {
                throw new InvalidOperationException("No DataBindingComponent in View set");
            }
            if (dbc.BindingDictionary == null)
            {
                throw new InvalidOperationException("DataBindingComponent has no BindingDictionary");
            }
            return dbc.BindingDictionary;
        }

        private bool
            FindPlausiError(string bindingName, string[] propertyNames, bool clearWhenFound, out string propertyPath,
                            out int[] indexArray, out RuleSeverity severity)
        {
            bool ret = false;
            propertyPath = String.Empty;
            indexArray = null;
            severity = default(RuleSeverity);

            if (bindingName == null)
            {
                throw new ArgumentNullException("bindingName");
            }

            // Null means search the whole source object; an empty array is treated as a caller
            // error.
            if (propertyNames != null && propertyNames.Length < 1)
            {
                throw new InvalidOperationException("empty propertyNames array obtained");
            }

            bindingName = bindingName.Trim();

            IBinding binding;
            if (!GetBindingDictionaryFromView().TryGetValue(bindingName, out binding))
            {
                throw new InvalidOperationException("BindingDictionary has no item with key " + bindingName);
            }

            object boObject = binding.Source;

            if (boObject != null)
            {
                if (propertyNames == null)
                {
                    ret = FindPlausiErrorByObject(boObject, clearWhenFound, out propertyPath, out indexArray, out severity);
                }
                else
                {
                    foreach (string propName in propertyNames)
                    {
                        string proNameLocal = propName.Trim();
                        PropertyInfo pinfo = boObject.GetType().GetProperty(proNameLocal);
                        if (pinfo == null)
                        {
                            throw new InvalidOperationException("Property " + proNameLocal + " not found");
                        }
                        // The first listed property with an error wins, and its name is added in
                        // front of the child path.
                        ret = FindPlausiErrorByObject(pinfo.GetValue(boObject, null), clearWhenFound, out propertyPath, out indexArray, out severity);
                        if (ret)
                        {
                            propertyPath = proNameLocal + "." + propertyPath;
                            break;
                        }
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Finds a property that has an plausi-error for the indicated view property and sets
        /// the focus to it.
        /// </summary>
        /// <param name="bindingName">PropertyName of the binding</param>
        /// <param name="propertyNames">search for a plausi error only on this property names (implicitly with child properties)</param>
        /// <param name="clearWhenFound">Indicates whether the BusinesObject-Property with the plausi-error shall be cleared.</param>
        protected void
            SetFocusAccordingPlausi(
            string bindingName,
            string[] propertyNames,
            bool clearWhenFound)
        {
            string propertyPath;
            int[] indexArray;
            RuleSeverity severity;
            if (FindPlausiError(bindingName, propertyNames, clearWhenFound, out propertyPath, out indexArray, out severity))
            {
                propertyPath = ApplyReplacements(bindingName, propertyPath);
                SetFocus(bindingName, propertyPath, indexArray, severity);
            }
        }

        /// <summary>
        /// Finds a property that has an plausi-error for the indicated view property and sets
        /// the focus to it.
        /// </summary>
        /// <param name="bindingName">PropertyName of the binding</param>
        /// <param name="propertyNames">search for a plausi error only on this property names (implicitly with child properties)</param>
        protected void
            SetFocusAccordingPlausi(
            string bindingName,
            string[] propertyNames)
        {
            bool clearWhenFound = true;
            SetFocusAccordingPlausi(bindingName, propertyNames, clearWhenFound);
        }

        /// <summary>
        /// Finds a property that has an plausi-error for the indicated view property and sets
        /// the focus to it.
        /// </summary>
        /// <param name="bindingName">PropertyName of the binding</param>
        /// <param name="propertyNamesCommaSeparated">search for a plausi error only on this property names (implicitly with child properties)</param>
        /// <param name="clearWhenFound">Indicates whether the BusinesObject-Property with the plausi-error shall be cleared.</param>
        protected void
            SetFocusAccordingPlausi(
            string bindingName,
            string propertyNamesCommaSeparated,
            bool clearWhenFound)
        {
            
            string[] propertyNames = null;
            if (propertyNamesCommaSeparated == null)
            {
                throw new ArgumentNullException("propertyNamesCommaSeparated");
            }
            // "*" stands for all properties and becomes a null array. Names around commas are
            // trimmed later, so "A, B" works.
            if (propertyNamesCommaSeparated != "*")
            {
                propertyNames = propertyNamesCommaSeparated.Split(',');
            }

            SetFocusAccordingPlausi(bindingName, propertyNames, clearWhenFound);
        }

        /// <summary>
        /// Finds a property that has an plausi-error for the indicated view property and sets
        /// the focus to it.
        /// </summary>
        /// <param name="bindingName">PropertyName of the binding</param>
        /// <param name="propertyNamesCommaSeparated">search for a plausi error only on this property names (implicitly with child properties)</param>
        protected void
            SetFocusAccordingPlausi(
            string bindingName,
            string propertyNamesCommaSeparated)
        {
            bool clearWhenFound = true;
            SetFocusAccordingPlausi(bindingName, propertyNamesCommaSeparated, clearWhenFound);
        }

        private bool FindPlausiError(bool clearWhenFound,
                                    out string bindingName,
                                    out string propertyPath,
                                    out int[] indexArray,
                                    out RuleSeverity severity)
        {
            bool ret = false;
            bindingName = String.Empty;
            propertyPath = String.Empty;
            indexArray = null;
            severity = default(RuleSeverity);

            // Goes through every binding of the view and stops at the first source that has an
            // error. Which binding wins depends on the dictionary's enumeration order.
            foreach (KeyValuePair<string, IBinding> kv in GetBindingDictionaryFromView())
            {
                object boObject = kv.Value.Source;
                if (boObject != null)
                {
                    ret = FindPlausiErrorByObject(boObject, clearWhenFound, out propertyPath, out indexArray, out severity);
                    if (ret)
                    {
                        bindingName = kv.Key;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds a property that has an existing plausi-error for the indicated view and sets
        /// the focus to it.
        /// </summary>
        /// <param name="clearWhenFound">Indicates whether the BusinesObject-Property with the plausi-error shall be cleared.</param>
        /// <param name="portraySeverity">Indicates whether the portray of the found plausierror shall be set to severe</param>
        protected virtual void SetFocusAccordingPlausi
            (
            bool portraySeverity,
            bool clearWhenFound)
        {
            string bindingName, propertyPath;
            int[] indexArray;
            RuleSeverity severity;
            if (FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity))
            {
                propertyPath = ApplyReplacements(bindingName, propertyPath);
                // Severity is dropped (set to null) when it should not be shown, so the view only
                // moves the focus.
                RuleSeverity? localSeverity = severity;
                if (!portraySeverity)
                {
                    localSeverity = null;
                }
                SetFocus(bindingName, propertyPath, indexArray, localSeverity);
            }
        }

        /// <summary>
        /// Finds a property that has an existing plausi-error for the indicated view and sets
        /// the focus to it.
        /// </summary>
        /// <param name="clearWhenFound"></param>
        protected virtual void SetFocusAccordingPlausi(bool clearWhenFound)
        {
            string bindingName, propertyPath;
            int[] indexArray;
            RuleSeverity severity;
            if (FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity))
            {
                propertyPath = ApplyReplacements(bindingName, propertyPath);
                SetFocus(bindingName, propertyPath, indexArray, severity);
            }
        }

        /// <summary>
        /// Finds a property that has an existing plausi-error for the indicated view and sets
        /// the focus to it.
        /// </summary>
        protected virtual void SetFocusAccordingPlausi()
        {
            bool clearWhenFound = true;
            SetFocusAccordingPlausi(clearWhenFound);
        }

        /// <summary>
        /// Finds a property that has an plausi-error and returns true if one has been found.
        /// (the error isn't cleared while performing this method)
        /// </summary>
        /// <param name="bindingName">Name of the binding-property of the view</param>
        /// <param name="propertyNames">Narrows down the search for errors on these properties (implicitly with child properties)</param>
        /// <returns>SetFocusPossible-result and false by exception</returns>
        protected bool HasPlausiErrorInternal(string bindingName, string[] propertyNames)
        {
            bool ret = false;

            // Searching without clearing leaves the error mark in place for a later
            // SetFocusAccordingPlausi.
            bool clearWhenFound = false;
            string propertyPath;
            int[] indexArray;
            RuleSeverity severity;
            if (FindPlausiError(bindingName, propertyNames, clearWhenFound, out propertyPath, out indexArray, out severity))
            {
                propertyPath = ApplyReplacements(bindingName, propertyPath);
                return IsSetFocusPossible(bindingName, propertyPath, indexArray);
            }
            return ret;
        }

        /// <summary>
        /// Finds a property that has an plausi-error and returns true if one has been found.
        /// (the error isn't cleared while performing this method)
        /// </summary>
        /// <param name="bindingName">Name of the binding-property of the view</param>
        /// <param name="propertyNamesCommaSeparated">Narrows down the search for errors on these properties (implicitly with child properties)</param>
        /// <returns>SetFocusPossible-result or false by exception</returns>
        protected bool HasPlausiErrorInternal(string bindingName, string propertyNamesCommaSeparated)
        {
            string[] propertyNames = null;
            if (propertyNamesCommaSeparated == null)
            {
                throw new ArgumentNullException("propertyNamesCommaSeparated");
            }
            if (propertyNamesCommaSeparated != "*")
            {
                propertyNames = propertyNamesCommaSeparated.Split(',');
            }
            
            return HasPlausiErrorInternal(bindingName, propertyNames);
        }

        /// <summary>
        /// Finds a property that has an plausi-error and returns true if one has been found.
        /// (the error isn't cleared while performing this method)
        /// </summary>
        /// <returns>SetFocusPossible-result or false by exception</returns>
        protected bool HasPlausiErrorInternal()
        {
            bool ret = false;

            bool clearWhenFound = false;
            string bindingName;
            string propertyPath;
            int[] indexArray;
            RuleSeverity severity;
            if (FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity))
            {
                // Like the overloads with a binding name, this one checks the path after
                // applying PropertyReplacements.
                propertyPath = ApplyReplacements(bindingName, propertyPath);
                return IsSetFocusPossible(bindingName, propertyPath, indexArray);
            }
            return ret;
        }

        /// <summary>
        /// Determines if the view is able to set the focus.
        /// </summary>
        /// <param name="bindingName">Name of the binding-property of the view</param>
        /// <param name="propertyPath">Path of the business property causing the plausi error</param>
        /// <param name="indexArray">possibility to index into a businesscollection of the view</param>
        /// <returns>True if SetFocus-routine would result in success</returns>
        protected virtual bool IsSetFocusPossible(string bindingName, string propertyPath, int[] indexArray)
        {
            return (View as IView).IsSetFocusPossible(bindingName, propertyPath, indexArray);
        }

        /// <summary>
        /// Rewrites the first matching prefix with the name of the property that carries the
        /// PropertyReplacementAttribute. With prefix "Bind.Order.Lines", count 2 and property
        /// "LinesGrid", the path "Bind.Order.Lines.Qty" has spot=2 and replaceSpot=1. Segments 1
        /// and 2 become "LinesGrid", and the result relative to the binding is "LinesGrid.Qty".
        /// </summary>
        private string ApplyReplacements(string bindingName, string propertyPath)
        {
            string localPropertyPath = propertyPath;
            if (!string.IsNullOrEmpty(propertyPath))
            {
                string fullPath = bindingName + "." + propertyPath;
                foreach (KeyValuePair<string, PairValues<int, string>> replacement in
                    PropertyReplacements)
                {
                    string propPathStartsWith = replacement.Key;
                    string[] split = propPathStartsWith.Split('.');
                    // This is a plain string prefix test, so "Bind.Order" also matches
                    // "Bind.OrderX.Y". The key includes the binding name.
                    if (fullPath.StartsWith(propPathStartsWith))
                    {
                        string fullPathWithReplacements = string.Empty;
                        int occurenceFromBack = replacement.Value.Value1;
                        string replaceString = replacement.Value.Value2;
                        string[] fullPathSplit = fullPath.Split('.');
                        int spot = split.Length - 1;
                        int replaceSpot = spot - occurenceFromBack + 1;
                        // start replacing when replaceSpot reached
                        bool triggered = false;
                        // The count must leave at least one segment, the binding name, in front of
                        // the replacement.
                        if (occurenceFromBack >= fullPathSplit.Length)
                        {
                            throw new InvalidOperationException("segCountFromBack must not include the bindingName");
                        }
                        for (int i = 0; i < fullPathSplit.Length; i++)
                        {
                            // replace the string
                            if (i == replaceSpot)
                            {
                                triggered = true;
                                if (!string.IsNullOrEmpty(fullPathWithReplacements))
                                {
                                    fullPathWithReplacements += ".";
                                }
                                fullPathWithReplacements += replaceString;
                            }

                            // add the string again
                            if (!triggered)
                            {
                                if (!string.IsNullOrEmpty(fullPathWithReplacements))
                                {
                                    fullPathWithReplacements += ".";
                                }
                                fullPathWithReplacements += fullPathSplit[i];
                            }

                            // Copying resumes after the last segment of the prefix; the segments
                            // in between are left out.
                            if (i == spot)
                            {
                                triggered = false;
                            }
                        }
                        // The binding name must stay first, because it is cut off again to give a
                        // path relative to the binding.
                        if (!fullPathWithReplacements.StartsWith(bindingName + "."))
                        {
                            throw new InvalidOperationException("fullPathWithReplacements doesn't start with bindingName");
                        }
                        localPropertyPath = fullPathWithReplacements.Substring(bindingName.Length + 1);
                        break;
                    }
                }
            }
            return localPropertyPath;
        }

        /// <summary>
        /// Sets the Focus according to the arguments.
        /// This method is dedicated to support the developer placing the focus on the right view
        /// control when plausi errors occur.
        /// Please do not forget to call the restoreViewState method first.
        /// </summary>
        /// <param name="bindingName">Name of the binding-property of the view</param>
        /// <param name="propertyPath">Path of the business property causing the plausi error</param>
        /// <param name="indexArray">possibility to index into a businesscollection of the view</param>
        /// <param name="severity">severity of the ruleset. If the value is null then don't engage into the view portray</param>
        public virtual bool SetFocus(string bindingName, string propertyPath, int[] indexArray, RuleSeverity? severity)
        {
            return (View != null) ?
                (View as IView).SetFocus(bindingName, propertyPath, indexArray, severity) : false;
        }

        protected virtual void FireSmartPartDependenciesChanged(string propertyName)
        {
            if (WorkItem != null)
            {
                // Re-entrancy guard: setting the shared value can call back into this presenter
                // with the same property, and this stops that loop.
                if (!_smartPartDependenciesAlreadyFired.ContainsKey(propertyName) ||
                    !_smartPartDependenciesAlreadyFired[propertyName])
                {
                    _smartPartDependenciesAlreadyFired[propertyName] = true;
                    if (_smartPartDependingProperties.ContainsKey(propertyName))
                    {
                        // Makes OnSmartPartDependenciesChanged ignore the event caused by this
                        // presenter's own write.
                        _smartPartDependenciesChanging = true;
                        PropertyInfo pinfo = _smartPartDependingProperties[propertyName];
                        object smartPartDependenciesValue =
                            WorkItem.SmartPartDependencies.GetValue(Id, propertyName);
                        object propertyValue = pinfo.GetValue(this, null);
                        // This compares object references, so boxed value types that are equal
                        // still count as changed and are written again.
                        if (smartPartDependenciesValue == null ||
                            (smartPartDependenciesValue != propertyValue))
                        {
                            WorkItem.SmartPartDependencies.SetValue(Id, propertyName,
                                                                    propertyValue);
                        }
                        _smartPartDependenciesChanging = false;
                    }
                    _smartPartDependenciesAlreadyFired[propertyName] = false;
                }
            }
        }

        protected virtual void AddSmartPartDependencyEventHandlers()
        {
            if (_workItem != null)
            {
                _workItem.SmartPartDependencies.SmartPartDependenciesChanged +=
                    new EventHandler<SmartPartDependenciesChangedEventArgs>(
                        OnSmartPartDependenciesChanged);
            }
        }

        private void OnSmartPartDependenciesChanged(object sender,
                                                    SmartPartDependenciesChangedEventArgs e)
        {
            if (!_smartPartDependenciesChanging)
            {
                // Only keys this presenter declared are applied, and only when the value is meant
                // for this smart part id.
                if (_smartPartDependingProperties.ContainsKey(e.Key) &&
                    e.Value.IsForSmartPartId(Id))
                {
                    _smartPartDependingProperties[e.Key].SetValue(this, e.Value.Value, null);
                }
            }
        }

        protected virtual void RemoveSmartPartDependencyEventHandlers()
        {
            if (_workItem != null)
            {
                _workItem.SmartPartDependencies.SmartPartDependenciesChanged -=
                    new EventHandler<SmartPartDependenciesChangedEventArgs>(
                        OnSmartPartDependenciesChanged);
            }
        }

        private void InitSmartPartDependencyProperties()
        {
            foreach (PropertyInfo pinfo in _smartPartDependingProperties.Values)
            {
                // Needs a work item. Each declared property starts with the shared value stored
                // for this smart part id.
                pinfo.SetValue(this, WorkItem.SmartPartDependencies.GetValue(Id, pinfo.Name), null);
            }
        }

        protected virtual void AddStateDependencyEventHandlers()
        {
            if (!_stateDependencyEventhandlersAdded)
            {
                // The flag is set even without a work item, so a work item injected later never
                // gets the handler.
                _stateDependencyEventhandlersAdded = true;
                if (_workItem != null)
                {
                    _workItem.State.StateChanged += new EventHandler<StateChangedEventArgs>(State_StateChanged);
                }
            }
        }

        protected virtual void RemoveStateDependencyEventHandlers()
        {
            if (_stateDependencyEventhandlersAdded)
            {
                _stateDependencyEventhandlersAdded = false;
                if (_workItem != null)
                {
                    _workItem.State.StateChanged -= new EventHandler<StateChangedEventArgs>(State_StateChanged);
                }
            }
        }

        private void InitStateDependencyProperties()
        {
            foreach (PropertyInfo pinfo in _stateDependingProperties.Values)
            {
                // Skips properties being fired at the moment, so the initial copy from the state
                // does not clash with a write in progress.
                if (!_statesAlreadyFired.ContainsKey(pinfo.Name) ||
                    !_statesAlreadyFired[pinfo.Name])
                {
                    _statesAlreadyFired[pinfo.Name] = true;
                    pinfo.SetValue(this, WorkItem.State[pinfo.Name], null);
                    _statesAlreadyFired[pinfo.Name] = false;
                }
            }
        }

        protected virtual void OnStateDependencyPropertiesInitialized()
        {
        }

        private void MapProperties()
        {
            // Only public properties are scanned; the attributes are taken into account on
            // inherited properties too.
            PropertyInfo[] propertyInfos = this.GetType().GetProperties();

            foreach (PropertyInfo pinfo in propertyInfos)
            {
                foreach (Attribute attr in Attribute.GetCustomAttributes(pinfo))
                {
                    if (attr is StateDependencyAttribute)
                    {
                        // Dictionary.Add throws if the same name is added twice; each property is
                        // visited once, so this only happens if the same attribute is listed
                        // twice.
                        _stateDependingProperties.Add(pinfo.Name, pinfo);
                    }
                    if (attr is SmartPartDependencyAttribute)
                    {
                        _smartPartDependingProperties.Add(pinfo.Name, pinfo);
                    }
                    PropertyReplacementAttribute repl = attr as PropertyReplacementAttribute;
                    if (repl != null)
                    {
                        string propertyName = pinfo.Name;
                        // Add throws when two properties declare the same prefix.
                        PropertyReplacements.Add(
                            repl.OriginalPropertyPathStartsWith,
                            repl.SegCountFromBackOfOriginalPropertyPathStartsWithToReplace,
                            propertyName);
                    }
                }
            }
        }

        private void State_StateChanged(object sender,
                                        StateChangedEventArgs e)
        {
            // Skips only the echo of the key being written at the moment; other keys changed
            // during that write are still applied.
            if ((_changingFromInside && !_changedPropertyName.Equals(e.Key)) || !_changingFromInside)
            {
                // This is reference inequality on object, so boxed values that are equal but
                // separate are still applied.
                if ((e.NewValue != e.OldValue) && _stateDependingProperties.ContainsKey(e.Key))
                {
                    _stateDependingProperties[e.Key].SetValue(this, e.NewValue, null);
                }
            }
        }

        protected virtual void FireStateChanged(string propertyName)
        {
            if (WorkItem != null)
            {
                if (!_statesAlreadyFired.ContainsKey(propertyName) ||
                    !_statesAlreadyFired[propertyName])
                {
                    _statesAlreadyFired[propertyName] = true;
                    if (_stateDependingProperties.ContainsKey(propertyName))
                    {
                        _changingFromInside = true;
                        _changedPropertyName = propertyName;
                        PropertyInfo pinfo = _stateDependingProperties[propertyName];
                        // Reads the property twice, so a getter with side effects runs twice.
                        if (WorkItem.State[propertyName] == null ||
                            WorkItem.State[propertyName] != pinfo.GetValue(this, null))
                        {
                            WorkItem.State[propertyName] = pinfo.GetValue(this, null);
                        }
                        _changingFromInside = false;
                    }
                    _statesAlreadyFired[propertyName] = false;
                }
            }
        }

        /// <summary>
        /// Removes all containing items from the collection of
        /// the related workitem and disposes itself.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_workItem != null)
                {
                    _workItem.Items.Remove(this);
                }
            }
        }

        private delegate void ActionDelegate();

        /// <summary>
        /// Gets and sets the error text.
        /// </summary>
        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        /// <summary>
        /// Returns an empty string. Can be overwritten if needed.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get { return ""; }
        }

        /// <summary>
        /// Invokes the PropertyChanged (event) and sets the associated
        /// state value and / or smart part dependency value.
        /// </summary>
        /// <param name="propertyName">Specifies the property.</param>
        public override void FirePropertyChanged(string propertyName)
        {
            // Listeners are notified first; after that the value goes to the shared state and to
            // smart part dependencies.
            base.FirePropertyChanged(propertyName);
            if (WorkItem != null)
            {
                FireStateChanged(propertyName);
                FireSmartPartDependenciesChanged(propertyName);
            }
        }

        #region ISmartPartInfoProvider Members

        /// <summary>
        /// Creates a new SmartPartInfo object based on the type that is passed in. The type restriction
        /// should be ISmartPartInfo, but it's too late to change that now.
        /// </summary>
        /// <param name="smartPartInfoType">Type of smartpart.</param>
        public virtual ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Throws if the type has no public parameterless constructor or does not implement
            // ISmartPartInfo.
            return (ISmartPartInfo)Activator.CreateInstance(smartPartInfoType);
        }

        #endregion
    }
}
