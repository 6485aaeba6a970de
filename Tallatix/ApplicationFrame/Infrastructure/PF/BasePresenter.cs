/*
 * Base presenter that links a view, a workspace and other presenters. The constructor reflects
 * over the runtime type and records the properties marked with StateDependency or
 * SmartPartDependency. FirePropertyChanged then publishes a changed marked property through the
 * StateChanged and SmartPartDependencyChanged events, and the matching subscriber methods write
 * incoming values back into marked properties, with flags that suppress a presenter's own echo. A
 * second part searches the view's binding sources for a business object carrying a focus property
 * path. It rewrites that path through PropertyReplacements and asks the view to focus it, or asks
 * whether it could. Attach subscribes to workspace activation and closing, ClosePresenter removes
 * those handlers, and CloseView asks the workspace to close this presenter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using Valvavel.Core.Presentation.UniversalDataBinding;

using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Tallatix.ApplicationFrame.Infrastructure.Constants;
using Tallatix.ApplicationFrame.Modules.HelpProvider.Services;
using Tallatix.ApplicationFrame.ObjectBuilder;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.ApplicationFrame.Infrastructure.PF
{
  public class BasePresenter : PresenterBase, IPresenterEx, IPresenter, ISmartPartInfoProvider, IDataErrorInfo, IBuilderAware, IStateChangedNotification,
    ISmartPartDependencyChangedNotification
  {
    #region Fields

    #region SmartPartDependencies

    private SmartPartDependencies _SmartPartDependencies = null;

    #endregion

    #endregion

    /// <summary>
    /// Each instance starts with a fresh Guid as Id, which OnBuiltUp later replaces with the
    /// builder's id. The two fired-guard dictionaries are static fields, so each construction
    /// replaces the dictionary that all presenters share.
    /// </summary>
    protected BasePresenter()
      : base()
    {
      _id = Guid.NewGuid().ToString();
      _statesAlreadyFired = new Dictionary<string, bool>();
      _smartPartDependenciesAlreadyFired = new Dictionary<string, bool>();
      _model = new DefaultModelBaseEx();

      _stateDependingProperties = new PropertyInfoCollection();
      _smartPartDependingProperties = new PropertyInfoCollection();

      _propertyReplacements = new PairValueDictionary<string, int, string>();

      // MapProperties runs before the hook, so an override of
      // OnStateDependencyPropertiesInitialized finds both property maps filled. The hook runs from
      // the base constructor, before any derived constructor body.
      MapProperties();
      OnStateDependencyPropertiesInitialized();
    }


    /// <summary>
    /// Calls Dispose with false, the finalizer branch of the dispose pattern.
    /// </summary>
    ~BasePresenter()
    {
      this.Dispose(false);
    }


    /// <summary>
    /// Scans every public property of the runtime type, so properties declared on subclasses are
    /// included. A property with a StateDependency attribute is stored under the attribute's Id,
    /// and one with a SmartPartDependency attribute under its StateKey. One property can land in
    /// both maps. Receiving handlers look properties up by these attribute names, while the sending
    /// side looks them up by property name.
    /// </summary>
    private void MapProperties()
    {
      foreach (PropertyInfo pi in GetType().GetProperties())
      {
        foreach (Attribute attribute in Attribute.GetCustomAttributes(pi))
        {
          //StateDependibility
          StateDependencyAttribute stateDependibilityAttribute = attribute as StateDependencyAttribute;
          if (stateDependibilityAttribute != null)
          {
            _stateDependingProperties.Add(pi, stateDependibilityAttribute.Id);
          }

          //SmartPartDependibility
          SmartPartDependencyAttribute smartPartDependibilityAttribute = attribute as SmartPartDependencyAttribute;
          if (smartPartDependibilityAttribute != null)
          {
            _smartPartDependingProperties.Add(pi, smartPartDependibilityAttribute.StateKey);
          }
        }
      }
    }


    /// <summary>
    /// Undoes the subscriptions made in Attach, using the stored workspace. Does nothing when no
    /// workspace was attached.
    /// </summary>
    protected virtual void RemoveWorkspaceEventHandlers()
    {
      if (_workspacePresenter != null)
      {
        _workspacePresenter.SmartPartClosing -= SmartPartClosingEventHandler;
        _workspacePresenter.SmartPartActivated -= SmartPartActivatedEventHandler;
      }
    }

    #region SmartPartDependencies

    [SmartPartDependenciesListDependency()]
    public SmartPartDependencies SmartPartDependencies
    {
      get { return _SmartPartDependencies; }
      set { _SmartPartDependencies = value; }
    }

    #endregion SmartPartDependencies

    #region ISmartPartInfoProvider

    /// <summary>
    /// Creates a new instance of the requested type through its public parameterless constructor on
    /// every call. Activator throws if the type has no such constructor.
    /// </summary>
    public virtual ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
    {
      return (ISmartPartInfo) Activator.CreateInstance(smartPartInfoType);
    }

    #endregion

    #region IPresenter

    public ISmartPartViewEx View
    {
      get { return _view; }
      // A non-null view is also handed to the base presenter and gets its Presenter set back to
      // this, so the two point at each other. Setting null only clears this field, and base.View
      // keeps the previous view.
      set
      {
        _view = value;

        if (_view != null)
        {
          base.View = _view;
          _view.Presenter = this;
        }
      }
    }

    CompositeUI.SmartPartView.ISmartPartView IPresenter.View
    {
      get { return _view; }
      // The setter goes through the IPresenterEx View with an as cast, so a view that does not
      // implement ISmartPartViewEx arrives as null.
      set { ((IPresenterEx)this).View = value as ISmartPartViewEx; }
    }

    #endregion

    /// <summary>
    /// Subscribes the two handlers that filter workspace events for this presenter. Each call adds
    /// them again, and RemoveWorkspaceEventHandlers removes them from the workspace stored here.
    /// </summary>
    public void Attach(IWorkspacePresenter workspacePresenter)
    {
      _workspacePresenter = workspacePresenter;

      if (_workspacePresenter != null)
      {
        _workspacePresenter.SmartPartClosing += SmartPartClosingEventHandler;
        _workspacePresenter.SmartPartActivated += SmartPartActivatedEventHandler;
      }
    }

    public IWorkspacePresenter WorkspacePresenter
    {
      get { return _workspacePresenter; }
    }


    private IWorkspacePresenter _workspacePresenter;


    public string Id
    {
      get { return _id; }
    }

    private string _id;


    /// <summary>
    /// The base class closes the view first. Then, only when a workspace was attached, the view's
    /// DataBindingComponent is disposed and the workspace is asked to close this presenter.
    /// </summary>
    protected override void CloseView()
    {
      base.CloseView();

      if (_workspacePresenter != null)
      {
        this.View.DataBindingComponent.Dispose();
        _workspacePresenter.Close(this);
      }
    }


    #region UDB Overrides

    /// <summary>
    /// Empty override that does not call the base implementation.
    /// </summary>
    public override void OnViewReady()
    {
    }


    /// <summary>
    /// The workspace raises this event for its smart parts, and only events naming this presenter
    /// reach the virtual SmartPartActivated hook.
    /// </summary>
    private void SmartPartActivatedEventHandler(object sender, WorkspaceEventArgs e)
    {
      if (e.SmartPart == this)
      {
        SmartPartActivated(sender, e);
      }
    }


    protected virtual void SmartPartActivated(object sender, WorkspaceEventArgs e)
    {
    }

    /// <summary>
    /// Same filter as the activation handler, so a derived SmartPartClosing receives only its own
    /// cancel arguments.
    /// </summary>
    private void SmartPartClosingEventHandler(object sender, WorkspaceCancelEventArgs e)
    {
      if (e.SmartPart == this)
      {
        SmartPartClosing(sender, e);
      }
    }


    protected virtual void SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
    {
    }


    /// <summary>
    /// Bound to the view action "ClosePresenter". This override only detaches the workspace
    /// handlers and does not call the base implementation.
    /// </summary>
    [BindingAction("ClosePresenter")]
    public override void ClosePresenter()
    {
      RemoveWorkspaceEventHandlers();
    }

    #endregion

    /// <summary>
    /// Publishes a SmartPartDependency-marked property by name. The guard entry blocks re-entry for
    /// the same name while the event is raised, for example when a handler sets the property again,
    /// and the finally block clears it even if a handler throws. While publishing,
    /// _smartPartDependenciesChanging makes OnSmartPartDependenciesChanged ignore incoming
    /// notifications. Unmapped names pass through the guard and raise nothing.
    /// </summary>
    protected virtual void FireSmartPartDependenciesChanged(string propertyName)
    {
      if (!_smartPartDependenciesAlreadyFired.ContainsKey(propertyName) || !_smartPartDependenciesAlreadyFired[propertyName])
      {
        _smartPartDependenciesAlreadyFired[propertyName] = true;
        try
        {
          if (_smartPartDependingProperties.ContainsPropName(propertyName))
          {
            _smartPartDependenciesChanging = true;
            try
            {
              PropertyInfo pi = _smartPartDependingProperties.GetByPropName(propertyName);
              object obj = pi.GetValue(this, null);
              if (SmartPartDependencyChanged != null)
              {
                // Carries this presenter's Id with the property name and its current value, read
                // through reflection.
                SmartPartDependencyChanged(this, new SmartPartDependencyChangedEventArgs(Id, propertyName, obj));
              }
            }
            catch
            {
              throw;
            }
            finally
            {
              _smartPartDependenciesChanging = false;
            }
          }
        }
        catch
        {
          throw;
        }
        finally
        {
          _smartPartDependenciesAlreadyFired[propertyName] = false;
        }
      }
    }


    /// <summary>
    /// Published through the event broker to all smart parts under the topic
    /// "SmartPartDependencyChanged".
    /// </summary>
    [EventPublication("SmartPartDependencyChanged", PublicationScope.AllSmartParts)]
    public event EventHandler<SmartPartDependencyChangedEventArgs> SmartPartDependencyChanged;

    [SmartPartDependenciesChanged("")]
    public void OnSmartPartDependenciesChanged(object sender, SmartPartDependenciesChangedEventArgs e)
    {
      // Three conditions must hold for an incoming value to apply: this presenter must not be
      // publishing itself, the key must be a SmartPartDependency StateKey of this class, and the
      // value must be addressed to this presenter's Id. The property is then set through
      // reflection, so its setter runs.
      if (!_smartPartDependenciesChanging)
      {
        if (_smartPartDependingProperties.ContainsAttrName(e.Key) && (e.Value.IsForSmartPartId(Id)))
        {
          _smartPartDependingProperties.GetByAttrName(e.Key).SetValue(this, e.Value.Value, null);
        }
      }
    }

    /// <summary>
    /// Static, so the re-entry guard for a property name is shared by all presenters rather than
    /// held per instance.
    /// </summary>
    private static Dictionary<string, bool> _smartPartDependenciesAlreadyFired;
    private bool _smartPartDependenciesChanging = false;

    #region IStateChangedNotification Members

    [StateChanged("")]
    public void StateChangedNotification(object sender, StateChangedEventArgs e)
    {
      // Skips the echo of this presenter's own publication. While FireStateChanged runs, a
      // notification for the same key is ignored, but other keys still apply.
      if ((_changingFromInside && !_changedPropertyName.Equals(e.Key)) || (!_changingFromInside))
      {
        // A value is written only when new and old differ and the key matches a StateDependency Id
        // of this class.
        if (e.NewValue != e.OldValue)
        {
          if (_stateDependingProperties.ContainsAttrName(e.Key))
          {
            _stateDependingProperties.GetByAttrName(e.Key).SetValue(this, e.NewValue, null);
          }
        }
      }
    }

    /// <summary>
    /// Published through the event broker to all smart parts under the topic "StateChanged".
    /// </summary>
    [EventPublication("StateChanged", PublicationScope.AllSmartParts)]
    public event EventHandler<StateChangedEventArgs> StateChanged;

    /// <summary>
    /// Hook called once from the constructor after the property maps are built. It is empty here.
    /// </summary>
    protected virtual void OnStateDependencyPropertiesInitialized()
    {
    }

    /// <summary>
    /// Mirrors FireSmartPartDependenciesChanged for StateDependency properties. The event key is
    /// the property name, while receivers match the key against StateDependency Ids, so the
    /// sender's property name must equal the receiver's attribute Id. ReturnStringValue and
    /// ReturnInt32Value meet this rule. _changingFromInside and _changedPropertyName stay set only
    /// while the event is raised.
    /// </summary>
    protected virtual void FireStateChanged(string propertyName)
    {
      if (!_statesAlreadyFired.ContainsKey(propertyName) || !_statesAlreadyFired[propertyName])
      {
        _statesAlreadyFired[propertyName] = true;
        try
        {
          if (_stateDependingProperties.ContainsPropName(propertyName))
          {
            _changingFromInside = true;
            _changedPropertyName = propertyName;
            try
            {
              PropertyInfo pi = _stateDependingProperties.GetByPropName(propertyName);

              if (StateChanged != null)
              {
                StateChanged(this, new StateChangedEventArgs(propertyName, pi.GetValue(this, null)));
              }
            }
            catch
            {
              throw;
            }
            finally
            {
              _changingFromInside = false;
            }
          }
        }
        catch
        {
          throw;
        }
        finally
        {
          _statesAlreadyFired[propertyName] = false;
        }
      }
    }

    private static Dictionary<string, bool> _statesAlreadyFired;

    private PropertyInfoCollection _stateDependingProperties;
    private PropertyInfoCollection _smartPartDependingProperties;

    #endregion

    private bool _changingFromInside;
    private string _changedPropertyName;

    private ISmartPartViewEx _view;

    /// <summary>
    /// Its Id equals its name, so setting it publishes StateChanged, and other presenters built on
    /// this class receive the value through StateChangedNotification.
    /// </summary>
    [StateDependency("ReturnStringValue")]
    public string ReturnStringValue
    {
      get { return _returnStringValue; }
      set
      {
        _returnStringValue = value;
        FirePropertyChanged("ReturnStringValue");
      }
    }


    [StateDependency("ReturnInt32Value")]
    public int ReturnInt32Value
    {
      get { return _returnInt32Value; }
      set
      {
        _returnInt32Value = value;
        FirePropertyChanged("ReturnInt32Value");
      }
    }

    #region Help

    private Modules.HelpProvider.Services.IHelpProviderService _helpProviderService;

    [ServiceDependency]
    public Modules.HelpProvider.Services.IHelpProviderService HelpProviderService
    {
      get { return _helpProviderService; }
      set { _helpProviderService = value; }
    }

    /// <summary>
    /// Bound to the view's "HelpAction". Asks the injected help service for the topic named by the
    /// view's full type name, and does nothing when no service was injected.
    /// </summary>
    [BindingAction(IDataBindingIdentifiers.HelpAction)]
    public virtual void HelpAction()
    {
      if (_helpProviderService != null)
      {
        HelpProviderService.CallHelp(View.GetType().FullName);
      }
    }

    #endregion Help

    public virtual void AfterDependenciesInjection()
    {
    }

    /// <summary>
    /// The builder's id replaces the constructor's Guid before AfterDependenciesInjection runs, so
    /// overrides of that hook already see the final Id.
    /// </summary>
    public void OnBuiltUp(String id)
    {
      _id = id;

      AfterDependenciesInjection();
    }

    public void OnTearingDown()
    {
    }

    #region IDataErrorInfo Members

    public string Error
    {
      get { return _error; }
      set { _error = value; }
    }

    private string _error;

    /// <summary>
    /// Returns an empty string for every column, so no per-column error comes from this class, and
    /// only Error can carry a message.
    /// </summary>
    public string this[string columnName]
    {
      get { return ""; }
    }

    #endregion

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Order: the base change notification comes first, then StateChanged, then
    /// SmartPartDependencyChanged, each for the same name. Any property setter that calls this also
    /// publishes to other presenters when the property is marked.
    /// </summary>
    public override void FirePropertyChanged(string propertyName)
    {
      base.FirePropertyChanged(propertyName);

      FireStateChanged(propertyName);
      FireSmartPartDependenciesChanged(propertyName);
    }

    #endregion

    private delegate void ActionDelegate();

    /// <summary>
    /// Maps a dotted path prefix to a pair made of a count of trailing parts and a replacement
    /// segment, which ApplyReplacements reads. It is filled through this getter.
    /// </summary>
    public PairValueDictionary<string, int, string> PropertyReplacements
    {
      get { return _propertyReplacements; }
    }

    /// <summary>
    /// Checks for a public property on the runtime type and throws InvalidOperationException when
    /// there is none.
    /// </summary>
    protected void VerifyPropertyExists(string propertyName)
    {
      PropertyInfo propertyInfo = GetType().GetProperty(propertyName);
      if (propertyInfo == null)
      {
        throw new InvalidOperationException("Property Name " + propertyName + " not found");
      }
    }

    public static string FocusPropertyNameUnknownValue
    {
      get
      {
        return "unknown";
      }
    }

    #region HasPlausiError and focus

    /// <summary>
    /// Depth-first search for the first business object with a non-empty FocusPropertyPath. A
    /// business object with a path ends the search. A list is searched element by element, with the
    /// element index put in front of the indices found below it. Any other object is searched
    /// through those public instance properties whose values are business objects or collections,
    /// skipping Parent, HasPlausiError and BrokenRulesCollection, with the property name put in
    /// front of the path. Example: if Lines holds an IBusinessCollection that is also an IList, and
    /// its element 2 has path "Amount", the result is "Lines.Amount" with indexArray [2].
    /// </summary>
    private static bool FindPlausiErrorByObject(object obj, bool clearWhenFound, out string propertyPath, out int[] indexArray, out RuleSeverity severity)
    {
      propertyPath = "";
      indexArray = null;
      severity = RuleSeverity.Unknown;

      if (obj == null)
      {
        return false;
      }

      IBusinessObject busObj = obj as IBusinessObject;
      // A business object whose path is empty does not stop here, and falls through to the list
      // and property searches.
      if ((busObj != null) && (!string.IsNullOrEmpty(busObj.FocusPropertyPath)))
      {
        propertyPath = busObj.FocusPropertyPath;
        severity = busObj.FocusSeverity;
        // Clearing resets the marker, so a later search finds the next error instead of this one.
        if (clearWhenFound)
        {
          busObj.FocusPropertyPath = "";
        }
        return true;
      }

      IList list = obj as IList;
      if (list != null)
      {
        for (int i = 0; i < list.Count; i++)
        {
          string tempPath;
          int[] tempIndices;
          if (FindPlausiErrorByObject(list[i], clearWhenFound, out tempPath, out tempIndices, out severity))
          {
            propertyPath = tempPath;

            int lenTempIndex = 0;
            if (tempIndices != null)
            {
              lenTempIndex = tempIndices.Length;
            }
            // The element index goes first. For example, index 1 with inner indices [3] gives [1,
            // 3].
            indexArray = new int[1 + lenTempIndex];
            indexArray[0] = i;
            for (int j = 0; j < lenTempIndex; j++)
            {
              indexArray[j + 1] = tempIndices[j];
            }

            return true;
          }
        }

        return false;
      }

      foreach (PropertyInfo propInfo in obj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
      {
        if (propInfo.Name != "Parent" && propInfo.Name != "HasPlausiError" && propInfo.Name != "BrokenRulesCollection")
        {
          object propObj = null;
          bool hadException = false;
          // A getter that throws is skipped rather than ending the search.
          try
          {
            propObj = propInfo.GetValue(obj, null);
          }
          catch (Exception)
          {
            hadException = true;
          }

          if (!hadException)
          {
            if (propObj != null && (propObj is IBusinessObject || propObj is IBusinessCollection))
            {
              string tempPath;
              int[] tempIndices;
              if (FindPlausiErrorByObject(
                    propObj,
                    clearWhenFound,
                    out tempPath,
                    out tempIndices,
                    out severity))
              {
                // List indices are never written into the path. They travel only in indexArray.
                propertyPath = propInfo.Name + '.' + tempPath;
                indexArray = tempIndices;
                return true;
              }
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Throws InvalidOperationException naming which link is missing: the view, its
    /// DataBindingComponent or its BindingDictionary.
    /// </summary>
    private IBindingDictionary GetBindingDictionaryFromView()
    {
      if (View == null)
      {
        throw new InvalidOperationException("No View set");
      }
      DataBindingComponent dataBindingComponent = View.DataBindingComponent;
      if (dataBindingComponent == null)
      {
        throw new InvalidOperationException("No DataBindingComponent in View set");
      }
      if (dataBindingComponent.BindingDictionary == null)
      {
        throw new InvalidOperationException("DataBindingComponent has no BindingDictionary");
      }
      return dataBindingComponent.BindingDictionary;
    }

    /// <summary>
    /// Searches one binding's source. A null propertyNames searches the whole source. Otherwise the
    /// named properties are searched in order, and the first hit wins, with its name put in front
    /// of the path. Names are trimmed, so "A, B" works. A name absent from the source's type
    /// throws, as do a null binding name, an empty array and an unknown binding. A null source
    /// gives false.
    /// </summary>
    private bool FindPlausiError(string bindingName, string[] propertyNames, bool clearWhenFocus, out string propertyPath, out int[] indexArray, out RuleSeverity severity)
    {
      bool searchSucceeded = false;

      propertyPath = string.Empty;
      indexArray = null;
      severity = RuleSeverity.Unknown;

      if (bindingName == null)
      {
        throw new ArgumentNullException("bindingName");
      }

      if (propertyNames != null && propertyNames.Length < 1)
      {
        throw new InvalidOperationException("empty propertyNames array obtained");
      }

      bindingName = bindingName.Trim();

      IBindingDictionary bindingDict = GetBindingDictionaryFromView();
      IBinding binding;
      if (!bindingDict.TryGetValue(bindingName, out binding))
      {
        throw new InvalidOperationException("BindingDictionary has no item with key " + bindingName);
      }

      object obj = binding.Source;
      if (obj != null)
      {
        if (propertyNames == null)
        {
          searchSucceeded = FindPlausiErrorByObject(obj, clearWhenFocus, out propertyPath, out indexArray, out severity);
        }
        else
        {
          foreach (string tempPropertyName in propertyNames)
          {
            string propertyName = tempPropertyName.Trim();
            PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyName);
            if (propertyInfo == null)
            {
              throw new InvalidOperationException("Property " + propertyName + " not found");
            }
            searchSucceeded = FindPlausiErrorByObject(
              propertyInfo.GetValue(obj, null),
              clearWhenFocus,
              out propertyPath,
              out indexArray,
              out severity);
            if (searchSucceeded)
            {
              propertyPath = propertyName + '.' + propertyPath;
              break;
            }
          }
        }
      }
      return searchSucceeded;
    }

    protected void SetFocusAccordingPlausi(string bindingName, string[] propertyNames, bool clearWhenFocus)
    {
      string propertyPath;
      int[] indexArray;
      RuleSeverity severity;
      if (FindPlausiError(bindingName, propertyNames, clearWhenFocus, out propertyPath, out indexArray, out severity))
      {
        propertyPath = ApplyReplacements(bindingName, propertyPath);
        SetFocus(bindingName, propertyPath, indexArray, severity);
      }
    }

    protected void SetFocusAccordingPlausi(string bindingName, string[] propertyNames)
    {
      const bool clearWhenFocus = true;
      SetFocusAccordingPlausi(bindingName, propertyNames, clearWhenFocus);
    }

    protected void SetFocusAccordingPlausi(
      string bindingName,
      string propertyNamesCommaSeparated,
      bool clearWhenFound)
    {
      string[] propertyNames = null;
      if (propertyNamesCommaSeparated == null)
      {
        throw new ArgumentNullException("propertyNamesCommaSeparated");
      }

      // "*" leaves propertyNames null, which means the whole binding source is searched. Any other
      // text is split on commas.
      if (propertyNamesCommaSeparated != "*")
      {
        propertyNames = propertyNamesCommaSeparated.Split(new[] {','});
      }
      SetFocusAccordingPlausi(bindingName, propertyNames, clearWhenFound);
    }

    protected void SetFocusAccordingPlausi(string bindingName, string propertyNamesCommaSeparated)
    {
      const bool clearWhenFound = true;
      SetFocusAccordingPlausi(bindingName, propertyNamesCommaSeparated, clearWhenFound);
    }


    /// <summary>
    /// Searches all bindings in the dictionary's enumeration order and reports the key of the first
    /// whose source holds a focus path. Clearing touches only that first hit, because earlier
    /// bindings found nothing.
    /// </summary>
    private bool FindPlausiError(
      bool clearWhenFound,
      out string bindingName,
      out string propertyPath,
      out int[] indexArray,
      out RuleSeverity severity)
    {
      bool searchSucceeded = false;

      bindingName = string.Empty;
      propertyPath = string.Empty;
      indexArray = null;
      severity = RuleSeverity.Unknown;

      IBindingDictionary bindingDict = GetBindingDictionaryFromView();
      foreach (KeyValuePair<string, IBinding> kvp in bindingDict)
      {
        object obj = kvp.Value.Source;
        if (obj != null)
        {
          searchSucceeded = FindPlausiErrorByObject(obj, clearWhenFound, out propertyPath, out indexArray, out severity);
          if (searchSucceeded)
          {
            bindingName = kvp.Key;
            break;
          }
        }
      }

      return searchSucceeded;
    }

    protected virtual void SetFocusAccordingPlausi(bool portraySeverity, bool clearWhenFound)
    {
      string bindingName;
      string propertyPath;
      int[] indexArray;
      RuleSeverity severity;
      if (FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity))
      {
        propertyPath = ApplyReplacements(bindingName, propertyPath);
        RuleSeverity? outSeverity = severity;
        // With portraySeverity false the view receives a null severity instead of the one found.
        if (!portraySeverity)
        {
          outSeverity = null;
        }

        SetFocus(bindingName, propertyPath, indexArray, outSeverity);
      }
    }


    protected virtual void SetFocusAccordingPlausi(bool clearWhenFound)
    {
      string bindingName;
      string propertyPath;
      int[] indexArray;
      RuleSeverity severity;
      if (FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity))
      {
        // Unlike the two-flag overload, this one always passes the found severity to the view.
        propertyPath = ApplyReplacements(bindingName, propertyPath);
        SetFocus(bindingName, propertyPath, indexArray, severity);
      }
    }


    protected virtual void SetFocusAccordingPlausi()
    {
      const bool clearWhenFound = true;
      SetFocusAccordingPlausi(clearWhenFound);
    }


    /// <summary>
    /// Uses clearWhenFound false so checking leaves the markers in place for a later
    /// SetFocusAccordingPlausi. An error counts only if the view reports that it can focus the
    /// rewritten path, so an error the view cannot focus returns false.
    /// </summary>
    protected bool HasPlausiErrorInternal(string bindingName, string[] propertyNames)
    {
      const bool clearWhenFound = false;
      string propertyPath;
      int[] indexArray;
      RuleSeverity severity;
      if (FindPlausiError(bindingName, propertyNames, clearWhenFound, out propertyPath, out indexArray, out severity))
      {
        propertyPath = ApplyReplacements(bindingName, propertyPath);
        return IsSetFocusPossible(bindingName, propertyPath, indexArray);
      }

      return false;
    }


    protected bool HasPlausiErrorInternal(string bindingName, string propertyNamesCommaSeparated)
    {
      string[] propertyNames = null;
      if (propertyNamesCommaSeparated == null)
      {
        throw new ArgumentNullException("propertyNamesCommaSeparated");
      }

      // Same "*" rule as the matching SetFocusAccordingPlausi overload: "*" searches the whole
      // source.
      if (propertyNamesCommaSeparated != "*")
      {
        propertyNames = propertyNamesCommaSeparated.Split(new[] {','});
      }
      return HasPlausiErrorInternal(bindingName, propertyNames);
    }


    protected bool HasPlausiErrorInternal()
    {
      const bool clearWhenFound = false;
      string bindingName;
      string propertyPath;
      int[] indexArray;
      RuleSeverity severity;
      // && short-circuits, so IsSetFocusPossible runs only after a hit, when bindingName and
      // propertyPath are filled.
      return FindPlausiError(clearWhenFound, out bindingName, out propertyPath, out indexArray, out severity) && IsSetFocusPossible(bindingName, ApplyReplacements(bindingName, propertyPath), indexArray);
    }


    /// <summary>
    /// Always false here. Derived presenters can override it.
    /// </summary>
    public virtual bool HasPlausiError
    {
      get { return false; }
    }


    protected virtual bool IsSetFocusPossible(string bindingName, string propertyPath, int[] indexArray)
    {
      return View.IsSetFocusPossible(bindingName, propertyPath, indexArray);
    }

    /// <summary>
    /// Rewrites the path with the first PropertyReplacements entry whose key is a prefix of
    /// "bindingName.propertyPath". The last Value1 parts of the key become the single segment
    /// Value2, and the rest is kept. Example: key "Emp.Address.Street", Value1 2, Value2
    /// "AddrStreet", binding "Emp", path "Address.Street.Text" gives parts [Emp, Address, Street,
    /// Text] and index2Replace 2-2+1=1, so the result is "Emp.AddrStreet.Text", returned as
    /// "AddrStreet.Text". The prefix test compares text, not whole segments. An empty path is
    /// returned unchanged.
    /// </summary>
    private string ApplyReplacements(string bindingName, string propertyPath)
    {
      string fullPath = propertyPath;
      if (!string.IsNullOrEmpty(propertyPath))
      {
        string fullPathBindingName = bindingName + '.' + propertyPath;
        foreach (KeyValuePair<string, PairValues<int, string>> kvp in PropertyReplacements)
        {
          string segment = kvp.Key;
          string[] splittedSegment = segment.Split('.');
          if (fullPathBindingName.StartsWith(segment))
          {
            string fullPathWithReplacements = string.Empty;
            int segCountFromBack = kvp.Value.Value1;
            string newSegment = kvp.Value.Value2;
            string[] fullPathSegments = fullPathBindingName.Split('.');
            int splittedSegmentLen = splittedSegment.Length - 1;
            int index2Replace = splittedSegmentLen - segCountFromBack + 1;
            bool skipSegment = false;

            // The count must be smaller than the number of parts in the full path, binding name
            // included. Otherwise this throws.
            if (segCountFromBack >= fullPathSegments.Length)
            {
              throw new InvalidOperationException("segCountFromBack must not include the bindingName");
            }

            for (int i = 0; i < fullPathSegments.Length; i++)
            {
              if (i == index2Replace)
              {
                skipSegment = true;
                if (!string.IsNullOrEmpty(fullPathWithReplacements))
                {
                  fullPathWithReplacements += '.';
                }

                fullPathWithReplacements += newSegment;
              }

              if (!skipSegment)
              {
                if (!string.IsNullOrEmpty(fullPathWithReplacements))
                {
                  fullPathWithReplacements += '.';
                }

                fullPathWithReplacements += fullPathSegments[i];
              }

              // Copying resumes after the last part of the key.
              if (i == splittedSegmentLen)
              {
                skipSegment = false;
              }
            }

            // The binding name is cut off below, so the rewritten path must still begin with it
            // followed by a dot.
            if (!fullPathWithReplacements.StartsWith(bindingName + '.'))
            {
              throw new InvalidOperationException("fullPathWithReplacements doesn't start with bindingName");
            }

            fullPath = fullPathWithReplacements.Substring(bindingName.Length + 1);

            // Only the first matching key is applied, in the dictionary's enumeration order.
            break;
          }
        }
      }
      return fullPath;
    }


    public virtual bool SetFocus(string bindingName, string propertyPath, int[] indexArray, RuleSeverity? severity)
    {
      // Returns false without a view. Otherwise it returns the view's result.
      return View != null && View.SetFocus(bindingName, propertyPath, indexArray, severity);
    }

    #endregion

    private int _returnInt32Value;
    private string _returnStringValue;

    internal IModel _model;
    private PairValueDictionary<string, int, string> _propertyReplacements;
  }
}
