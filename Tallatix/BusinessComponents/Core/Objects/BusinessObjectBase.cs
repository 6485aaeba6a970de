using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Text;
#region
using System.Collections.Generic;
using Tallatix.ValvaVel.Encoding;
using Tallatix.ValvaVel.Logging;
using Tallatix.BusinessComponents.Core.Objects.Resources;
#endregion

namespace Tallatix.BusinessComponents.Core.Objects
{
	/// <summary> 
	/// Defines the base class for all business related objects. 
	/// </summary> 
	/// <remarks> 
	/// The base class contains code for validation of properties and child objects of business objects.
	/// <para>Validation Rules</para>
	/// Further there's code for marking objects as new or dirty. <br/> 
	/// <para>Dirty State</para>
	/// With the method "SetAllPropertiesToDefault()" all properties of the type should be set to the default value. <br/> 
	/// This method is used to set the initial state of a business object when a new object is created. <br/> 
	/// </remarks> 
	[DataContractAttribute()]
	public abstract class BusinessObjectBase : IBusinessObject, IBusinessCore, ICloneable
	{
		#region Klasse PropertyItem
		public class PropertyItem
		{
			#region Properties
			public object Value
			{
				get
				{
					return _value;
				}
				set
				{
					_value = value;
				}
			}

			public object ConfirmedValue
			{
				get
				{
					return _confirmedValue;
				}
				set
				{
					_confirmedValue = value;
				}
			}


			public object LastValue
			{
				get
				{
					return _lastValue;
				}
				set
				{
					_lastValue = value;
				}
			}

			public object LastConfirmedValue
			{
				get
				{
					return _lastConfirmedValue;
				}
				set
				{
					_lastConfirmedValue = value;
				}
			}
			#endregion
			#region Member Variables
			private object _value;
			private object _confirmedValue;
			private object _lastValue;
			private object _lastConfirmedValue;
			#endregion
		}
		#endregion

		#region Member Variables
		// The changed properties
		private string _changedPropertyName;
		private object _newPropertyValue;

		/// <summary>Member variable that holds the <see cref="Instance"/> property value.</summary>
		private ISessionInstance _instance;

		/// <summary>Member variable that holds the <see cref="Parent"/> property value.</summary>
		private IBusinessCore _parent;

		/// <summary>Member variable that holds the <see cref="DeleteAfterParent"/> property value.</summary>
		private bool _deleteAfterParent;

		/// <summary>Member variable that describes whether the object <see cref="IsNew"/>.</summary>
		private bool _new;

		/// <summary>Member variable that describes whether the object is <see cref="IsShallowDirty"/>.</summary>
		private bool _dirty;

		/// <summary>Member variable that describes whether the object allows <see cref="IsReferenceModeAccess"/>.</summary>
		private bool _referenceModeAccess;

		/// <summary>Member variable that holds the properties from the derived class.</summary> 
		private Dictionary<string, PropertyItem> _propertyMap;

		/// <summary>Member variable to mark whether the child objects should be retrieved or not.</summary> 
		private bool _ignoreGetChild;

		/// <summary> 
		/// Holds the <see cref="BrokenRulesCollection"/> object for this Business object. 
		/// </summary> 
		private BrokenRulesCollection _brokenRules = new BrokenRulesCollection(false); // false = has no target object to focus on an error)

		/// <summary> 
		/// Is the <see cref="ValidationStatus"/> property for this Businessobject. 
		/// </summary> 
		private ValidationStatus _validationStatus;
		/// <summary> 
		/// Is the <see cref="ValidationDepth"/> property for this Businessobject.  
		/// </summary> 
		private ValidationDepth _validationDepth;

		/// <summary> Is the <see cref="FocusPropertyPath"/> property for this Businessobject. </summary> 
		private string _focusPropertyPath;

		/// <summary><see cref="FocusSeverity"/> </summary> 
		private RuleSeverity _focusSeverity;

		/// <summary> _hasErrors </summary> 
		private bool _hasErrors;

		/// <summary> The data structure that holds info about ChilObjects, tha is needed internally. </summary> 
		private Dictionary<string, ChildObjectInfo> _childObjectInfos;

		/// <summary> reusabe validation rules </summary> 
		private ValidationRules _validationRules;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="BusinessObjectBase"/> class with the specified session instance.
		/// </summary>
		/// <param name="instance">The session instance.</param> 
		protected BusinessObjectBase(ISessionInstance instance)
		{
			InitializeInternals(instance);
		}

		/// <summary> 
		/// InitializeInternals 
		/// </summary> 
		protected void InitializeInternals(ISessionInstance instance)
		{
			_validationStatus = ValidationStatus.Unchecked;
			_validationDepth = ValidationDepth.Top;
			_focusSeverity = RuleSeverity.Ok;

			//  read session instance
			Instance = instance;

			Parent = null;

			// add the business rules, if they don't exist. 
			if (!SharedValidationRules.RulesExistFor(GetType()))
			{
				AddBusinessRules();
			}

			//  add the child attributes if they don't exist yet.
			if (!TypeAttributeManager.ChildAttributesExistFor(GetType()))
			{
				AddChildAttributes();
			}


			//  Step through the child attribute list and create table

			_childObjectInfos = new Dictionary<string, ChildObjectInfo>();

			// Alle ChildProperties mit entsprechender Info Struktur anlegen...
			ChildAttributeManager childAttributeManager = TypeAttributeManager.GetManager(GetType());

			foreach (string propertyName in childAttributeManager.ChildList.Keys)
			{
				ChildObjectInfo childObjectInfo = new ChildObjectInfo();
				childObjectInfo.CoreObject = null;
				childObjectInfo.ChildAttributes = childAttributeManager.ChildList[propertyName];
				_childObjectInfos.Add(propertyName, childObjectInfo);
			}

			// The field initializer runs before the constructor, so this applies only if
			// _brokenRules has been cleared beforehand, for example on an instance created without
			// running its initializers.
			_brokenRules = _brokenRules ?? new BrokenRulesCollection(false); // false = has no target object to focus on an error
		}

		protected Dictionary<string, ChildObjectInfo> ChildObjectInfos
		{
			get { return _childObjectInfos; }
		}

		#endregion

		#region ResourceManager

		/// <summary>
		/// a <see cref="System.Resources.ResourceManager">ResourceManager</see> instance for the specific derived type of the business object
		/// </summary>
		protected virtual ResourceManager ResourceManager
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Verglichen, ob er typeObj is ein Instance von criteriaObj
		/// </summary>
		/// <param name="typeObj"></param>
		/// <param name="criteriaObj"></param>
		/// <returns></returns>
		protected static bool CompareInterface(Type typeObj, object criteriaObj)
		{
			// Used as a TypeFilter. It matches only the exact interface type passed as criteria.
			return typeObj == (Type)criteriaObj;
		}

		#endregion

		#region IBusinessObject Members

		/// <summary> 
		/// the ValidationStatus-Property on the Bo 
		/// </summary> 
		protected ValidationStatus ValidationStatus
		{
			get { return _validationStatus; }
			set { _validationStatus = value; }
		}


		public Dictionary<string, PropertyItem> PropertyMap
		{
			get
			{
				if (_propertyMap == null)
				{
					_propertyMap = new Dictionary<string, PropertyItem>();
				}
				return _propertyMap;
			}
		}

		/// <summary>
		/// Holds the <see cref="ISessionInstance"/> object as an object reference, once the
		/// constructor is called. If no session instance is given the default <b>SessionInstance</b> is used.
		/// </summary>
		public ISessionInstance Instance
		{
			get { return _instance; }
			set { _instance = value; }
		}

		/// <summary> 
		/// To set the parent <see cref="IBusinessCore"/> object for the Businessobject.
		/// </summary> 
		public IBusinessCore Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary> 
		/// Once this business object is deleted, delete the childobject.
		/// </summary> 
		public bool DeleteAfterParent
		{
			get { return _deleteAfterParent; }
			set { _deleteAfterParent = value; }
		}

		/// <summary> 
		/// Once this business object is saved, save the childobject.
		/// </summary> 
		public bool SaveBeforeParent
		{
			// Shares its backing field with DeleteAfterParent, so setting either one changes both.
			get { return _deleteAfterParent; }
			set { _deleteAfterParent = value; }
		}

		/// <summary> 
		/// Gets a valclue indicating whether the object is child.
		/// </summary>
		public bool IsChild
		{
			get { return Parent != null; }
		}

		/// <summary>
		/// Indicating whether this instance is object.
		/// </summary>
		/// <returns>
		/// always returns true
		/// </returns>
		public bool IsObject
		{
			get { return true; }
		}

		/// <summary> 
		/// returns a flag indicating whether the businessobject is dirty. 
		/// </summary> 
		public virtual bool IsDirty
		{
			get
			{
				if (IsShallowDirty) return true;
				// ask all childobjects if they are dirty...
				Dictionary<string, ChildObjectInfo> childObjectInfos = ChildObjectInfos;
				foreach (string propertyName in childObjectInfos.Keys)
				{
					ChildObjectInfo childObjectInfo = childObjectInfos[propertyName];
					if (childObjectInfo.CoreObject != null)
					{
						if (childObjectInfo.CoreObject.IsDirty)
						{
							// Dirty children flagged NoSave, or NoChild, which also sets NoSave,
							// do not make the parent dirty.
							if (!childObjectInfo.ChildAttributes.NoSave)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}

		/// <summary> 
		/// Holds the BrokenRulesCollection object for this Business object. 
		/// </summary> 
		[Browsable(false)]
		public IBrokenRulesCollection BrokenRulesCollection
		{
			get
			{
				// Reading the broken rules before any check throws rather than returning an empty
				// list, because an empty list would suggest that there are no errors.
				if (_validationStatus == ValidationStatus.Unchecked)
				{
					throw new MissingMemberException(string.Format(CultureInfo.InvariantCulture, Resources.Exceptions.ValidationUncheckedException, GetType()));
				}
				return _brokenRules;
			}
		}

		/// <summary>
		/// Fügt eine Validierungsregel zu dieser Instanz hinzu
		/// </summary>
		/// <param name="methodOwner"></param>
		/// <param name="severity"></param> 
		/// <param name="validationMethod"></param>
		public void AddInstanceRule(object methodOwner, RuleSeverity severity, string validationMethod)
		{
			// The rule is attached to this instance under the name "class", not shared with the
			// whole type.
			ValidationSpecAttribute validation = new ValidationSpecAttribute(severity, ValidationSpec.UserDefinedMethod, validationMethod, methodOwner);
			CommonRules.ValidationSpecRuleArgs ruleArgs = new CommonRules.ValidationSpecRuleArgs("class", validation);
			ValidationRules.AddInstanceRule(CommonRules.InstanceCustomRule, ruleArgs);
		}

		/// <summary> 
		/// CheckRules 
		/// </summary> 
		public void CheckRules()
		{
			CheckRules(ValidationDepth.Top);
		}

		/// <summary> 
		/// CheckRules 
		/// </summary> 
		public void CheckRules(ValidationDepth depth)
		{
			CheckRules(depth, false);
		}

		/// <summary> 
		/// CheckRules 
		/// </summary> 
		private void CheckRules(ValidationDepth depth, bool errorsOnly)
		{
			// Errors-only mode walks the child tree, so it is allowed only at full depth.
			if (errorsOnly && depth != ValidationDepth.Full)
			{
				throw new ArgumentException("depth");
			}

			// A full validation is reused when only the top level is asked for, or when the
			// earlier check already went to full depth. A Top result is never reused for a Full
			// request.
			if (_validationStatus == ValidationStatus.Full)
			{
				if (depth == ValidationDepth.Top || _validationDepth == ValidationDepth.Full)
				{
					return;
				}
			}

			// A passed errors-only check already walked every loaded child, so it is not repeated.
			if (errorsOnly && _validationStatus == ValidationStatus.CheckErrors && _validationDepth == ValidationDepth.Full) // recheck
			{
				return;
			}

			// start:
			_hasErrors = false;

			// check the invariant rules
			ValidationRules.CheckRules();

			// check if there are errors
			if (ValidationRules.HasErrors)
			{
				_hasErrors = true;
			}

			// generate the new brokenrules collection
			if (_brokenRules.Count > 0)
			{
				_brokenRules = new BrokenRulesCollection(false); // false = has no target object to focus on an error
			}

			foreach (BrokenRule r in ValidationRules.GetBrokenRules())
			{
				_brokenRules.Add(r);
			}

			if (depth == ValidationDepth.Full)
			{
				CheckChildObjectRules(errorsOnly);
			}

			// The status is set after the children have been checked. A child's CheckRules resets
			// this object's status to Unchecked through the Parent link, and setting it here
			// overrides that reset.
			_validationStatus = errorsOnly ? ValidationStatus.CheckErrors : ValidationStatus.Full;

			_validationDepth = depth;

			// wenn es einen parent gibt, hat sich die bo geändert
			if (Parent != null && Parent is BusinessObjectBase)
			{
				((BusinessObjectBase)Parent)._validationStatus = ValidationStatus.Unchecked;
			}
		}

		/// <summary> 
		/// CheckChildObjectRules 
		/// </summary> 
		private void CheckChildObjectRules(bool errorsOnly)
		{
			//  Now do the Child Objects - we do this from the ChildObjectsList Dictionary

			Dictionary<string, ChildObjectInfo> childObjectInfos = ChildObjectInfos;
			foreach (string propertyName in childObjectInfos.Keys)
			{
				ChildObjectInfo childObjectInfo = childObjectInfos[propertyName];

				if (!childObjectInfo.ChildAttributes.NoSave)
				{
					if (childObjectInfo.CoreObject == null)
					{
						// In errors-only mode, children that have not been loaded are skipped
						// rather than loaded. Only loaded children can contribute errors.
						if (errorsOnly) continue;

						// the object has not been instantiated yet
						// so instantiate it
						PropertyInfo info = GetType().GetProperty(propertyName);
						childObjectInfo.CoreObject = (IBusinessCore)info.GetValue(this, null);
					}

					if (childObjectInfo.CoreObject == null) continue;

					// ask the value for validation...
					if (childObjectInfo.CoreObject.IsObject)
					{
						BusinessObjectBase bo = (BusinessObjectBase)childObjectInfo.CoreObject;
						bo.CheckRules(ValidationDepth.Full, errorsOnly);
						if (bo.HasErrors)
						{
							_hasErrors = true;
						}

						// bring in brokenrules from childobject
						foreach (BrokenRule br in bo.BrokenRulesCollection)
						{
							_brokenRules.Add(br);
						}
					}
					else // is collection...
					{
						// Every item of a child collection must derive from BusinessObjectBase, or
						// the cast throws.
						foreach (BusinessObjectBase bchild in (IBindingList)childObjectInfo.CoreObject)
						{
							bchild.CheckRules(ValidationDepth.Full, errorsOnly);
							if (bchild.HasErrors)
							{
								_hasErrors = true;
							}

							// bring in brokenrules from childobject
							foreach (BrokenRule br in bchild.BrokenRulesCollection)
							{
								_brokenRules.Add(br);
							}
						}
					}
				}
			}
		}

		/// <summary> 
		/// returns a flag indicating whether the businessobject if the Bo it has errors. 
		/// </summary> 
		public bool HasErrors
		{
			get
			{
				if (_validationStatus != ValidationStatus.Unchecked && _validationDepth == ValidationDepth.Full)
				{
					return _hasErrors;
				}

				// HasErrors runs an errors-only check across the whole tree when no full-depth
				// result is cached, so it can load nothing new but is still costly.
				CheckRules(ValidationDepth.Full, true);
				return _hasErrors;
			}
		}

		/// <summary> 
		/// returns a flag indicating whether the businessobject is dirty without checking the child objects. 
		/// </summary> 
		public virtual bool IsShallowDirty
		{
			get { return _dirty; }
		}

		public void SetDirty(bool dirty)
		{
			// Events fire only on an actual change. DirtySet fires only for a change from false to
			// true, and it fires after DirtyChanged.
			bool changed = !(_dirty == dirty);
			bool dirtySet = changed && dirty;

			_dirty = dirty;

			if (changed && DirtyChanged != null)
			{
				DirtyChanged(this, new EventArgs());
			}
			if (dirtySet && DirtySet != null)
			{
				DirtySet(this, new EventArgs());
			}
		}

		public event EventHandler<EventArgs> DirtyChanged;

		public event EventHandler<EventArgs> DirtySet;

		/// <summary> 
		/// Indicates, whether the object is new 
		/// </summary> 
		public bool IsNew
		{
			get { return _new; }
		}

		/// <summary> 
		/// Mark the object as new 
		/// </summary> 
		/// <param name="newState"></param>
		public void SetNew(bool newState)
		{
			_new = newState;
		}

		/// <summary> 
		/// Indicates, whether the object is accessed in reference mode 
		/// </summary> 
		public bool IsReferenceModeAccess
		{
			get { return _referenceModeAccess; }
		}

		/// <summary> 
		/// Sets whether the object is accessed in reference mode 
		/// </summary> 
		/// <param name="referenceModeAccess"></param>
		public void SetReferenceModeAccess(bool referenceModeAccess)
		{
			_referenceModeAccess = referenceModeAccess;
		}

		/// <summary>
		/// Holds the <b>Saveable</b> state of the business object.
		/// </summary>
		public virtual bool IsSaveable
		{
			// Reading HasErrors can start an errors-only validation of the whole tree, but that
			// happens only when the object is dirty.
			get { return (IsDirty && !HasErrors); }
		}

		/// <summary> 
		/// Gets the localized name of the specified property. 
		/// </summary> 
		/// <param name="propertyName">property name</param> 
		public string GetLocalizedPropertyName(string propertyName)
		{
			string resourceKey = null;
			if (ResourceManager != null)
			{
				resourceKey = ResourceManager.GetString(propertyName);
			}
			if (resourceKey == null)
			{
				resourceKey = propertyName;
			}
			return resourceKey;
		}

		/// <summary> 
		/// Gets the max length in characters or digits of the specified property. 
		/// </summary> 
		/// <param name="propertyName">property name</param> 
		public int GetMaxLength(string propertyName)
		{
			// Throws NullReferenceException when the property does not exist.
			object[] attributes = GetType().GetProperty(propertyName).GetCustomAttributes(typeof(ValidationSpecAttribute), true);
			foreach (ValidationSpecAttribute spec in attributes)
			{
				if (spec.Spec == ValidationSpec.MaxLength)
				{
					// A MaxLength spec with no context name applies everywhere. One that names a
					// context applies only when it matches the session's context name. The first
					// match wins, and 0 means no limit was found.
					if (spec.Arg2 == null || ((string)spec.Arg2) == Instance.Context.Name)
					{
						return (int)spec.Arg1;
					}
				}
			}
			return 0;
		}

		/// <summary> 
		/// Läd recursiv alle ChildObjects 
		/// </summary> 
		public void LoadAllChildObjects()
		{
			Dictionary<string, ChildObjectInfo> objInfos = ChildObjectInfos;
			foreach (string propertyName in objInfos.Keys)
			{
				ChildObjectInfo objInfo = objInfos[propertyName];

				if (objInfo.CoreObject == null)
				{
					if (!objInfo.ChildAttributes.NoSave)
					{
						// DeclaredOnly means children declared on an intermediate base type are
						// not found here and stay unloaded.
						PropertyInfo propertyInfo = GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
						if (propertyInfo != null)
						{
							objInfo.CoreObject = (IBusinessCore)propertyInfo.GetValue(this, null);
							if (objInfo.CoreObject is IBusinessObject)
							{
								((IBusinessObject)objInfo.CoreObject).LoadAllChildObjects();
							}
							else if (objInfo.CoreObject is IBusinessCollection)
							{
								foreach (object o in ((IBusinessCollection)objInfo.CoreObject))
								{
									((IBusinessObject)o).LoadAllChildObjects();
								}
							}
						}
					}
				}
			}
		}

		/// <summary> 
		/// Returnes a copy of the object. Should be overridden in all derived classes. 
		/// </summary> 
		public virtual object Clone()
		{
			return null;
		}

		/// <summary>
		/// Markiert, dass beim ersten Get auf ein Child, dieses nicht instantiiert wird (leeres Child bleibt null!).
		/// ACHTUNG Bei gesetztem IgnoreGetChild, wird bei einem Get nicht geladen sondern null geliefert!!
		/// </summary>
		/// <value>
		/// <c>true</c> if [ignore get child]; otherwise, <c>false</c>.
		/// </value>
		public bool IgnoreGetChild
		{
			get { return _ignoreGetChild; }
			set { _ignoreGetChild = value; }
		}

		#endregion

		#region Child Attribute Methodes

		/// <summary> Reads all attributes for the childobjects from the decendant class and writes them into the childobject list for that class. </summary> 
		private void AddChildAttributes()
		{
			Type mytype = GetType();
			ChildAttributeManager childattributemanager = TypeAttributeManager.GetManager(mytype);

			// Hier alle Kindklassen durchsuchen... 
			while (!mytype.Name.Contains("BusinessObjectBase") && !mytype.Name.Contains("EditableObjectBase"))
			{
				foreach (PropertyInfo property in mytype.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					TypeFilter v = new TypeFilter(CompareInterface);
					Type searchType = typeof(IBusinessCore);
					// Only properties whose type implements IBusinessCore count as children. A
					// property typed as the interface itself does not match, because
					// FindInterfaces lists only the interfaces the type implements.
					if (property.PropertyType.FindInterfaces(v, searchType).Length > 0)
					{
						ChildAttributes childattributes = childattributemanager.ChildAttributes(property.Name);
						object[] attributes = property.GetCustomAttributes(typeof(PropertySpecAttribute), true);

						foreach (object attrib in attributes)
						{
							switch (((PropertySpecAttribute)attrib).Spec)
							{
								case PropertySpec.NoSave: childattributes.NoSave = true; break;
								case PropertySpec.NoDelete: childattributes.NoDelete = true; break;
								// NoChild combines NoSave and NoDelete.
								case PropertySpec.NoChild: childattributes.NoSave = childattributes.NoDelete = true; break;
								case PropertySpec.AllowNull: childattributes.AllowNull = true; break;
								default: break;
							}
						}
					}
				}
				mytype = mytype.BaseType;
			} // while loop
		}
		#endregion

		#region ValidationRules

		/// <summary> 
		/// Validation rules are checked on the current values of the object. 
		/// Csla adds rule methods for properties and child objects using attributes on the 
		/// properties and references to other objects, so you do not need to address that here. 
		/// </summary> 
		protected ValidationRules ValidationRules
		{
			get
			{
				if (_validationRules == null)
				{
					_validationRules = new ValidationRules(this);
				}
				return _validationRules;
			}
		}

		/// <summary> 
		/// prepares the rules method for execution 
		/// </summary> 
		private void AddBusinessRules()
		{
			AddClassBusinessRules();
			AddPropertyBusinessRules();
		}

		/// <summary> 
		/// adds the class rule 
		/// </summary> 
		private void AddClassBusinessRules()
		{
			object[] attributes = GetType().GetCustomAttributes(typeof(ValidationSpecAttribute), true);
			string propertyName = "class";

			foreach (ValidationSpecAttribute validation in attributes)
			{
				switch (validation.Spec)
				{
					case ValidationSpec.UserDefinedMethod:
						ValidationRules.AddRule(CommonRules.AttributedCustomRule, new CommonRules.ValidationSpecRuleArgs(propertyName, validation));
						break;

					case ValidationSpec.ChildSelfReference:
						ValidationRules.AddRule(CommonRules.AttributedRelationRule, new CommonRules.ValidationSpecRuleArgs(propertyName, validation));
						break;
				}
			}
		}

		/// <summary> 
		/// adds the property rules 
		/// </summary> 
		private void AddPropertyBusinessRules()
		{
			// DeclaredOnly limits property rules to properties declared on the concrete type.
			// Rules on properties inherited from intermediate bases are not added.
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				object[] attributes = property.GetCustomAttributes(typeof(ValidationSpecAttribute), true);

				foreach (ValidationSpecAttribute validation in attributes)
				{
					ValidationRules.AddRule(CommonRules.AttributedPropertyRule, new CommonRules.ValidationSpecRuleArgs(property.Name, validation));
				}
			}
		}

		#endregion

		#region Getter/Setter

		/// <summary> 
		/// Setter and Getter routines for all Business properties 
		/// </summary> 
		/// <typeparam name="T"></typeparam> 
		/// <param name="member"></param> 
		/// <returns></returns>
		protected T GetProperty<T>(T member)
		{
			// Recognizes the calling property getter by the name of the method one stack frame up
			// with its first four characters ("get_") removed, so "get_Amount" matches "Amount". A
			// getter that is inlined, or one that calls GetProperty through a helper, will not be
			// matched.
			if (_newPropertyValue != null && new StackTrace().GetFrame(1).GetMethod().Name.Substring(4) == _changedPropertyName)
			{
				return (T)_newPropertyValue;
			}

			// A null string is reported as an empty string. For every other type, null is passed
			// through.
			if (typeof(T) == typeof(string) && member == null)
			{
				return (T)(object)"";
			}
			return member;
		}

		/// <summary> 
		/// Setter and Getter routines for all Business properties 
		/// </summary> 
		/// <typeparam name="T"></typeparam> 
		/// <param name="member"></param> 
		/// <param name="value"></param> 
		/// <returns></returns>
		/// <remarks> 
		/// if the properties are set to the same values as they already have , the object is not dirty. 
		/// </remarks>
		protected T SetProperty<T>(T member, T value)
		{
			// if member is equal to the parameter value, the entity is not modified -> nothing to store
			if (!Equals(member, value))
			{
				// mark entitiy to be saved
				_dirty = true;

				// reset validation status because one property is modified
				_validationStatus = ValidationStatus.Unchecked;

				EditableObjectBase editable = this as EditableObjectBase;
				if (editable != null)
				{
					// prepare to raise the PropertyChanged event on EditableObjectBase
					string propertyName = new StackTrace().GetFrame(1).GetMethod().Name;
					propertyName = propertyName.Substring(4);

					_changedPropertyName = propertyName;
					_newPropertyValue = value;

					// raise PropertyChanged event, expecting the property will be set in an eventhandler (e.g. PPS)
					editable.DoPropertyChanged(propertyName);

					// clear temporary member holding the property value
					_newPropertyValue = null;
				}
			}

			// return the given value, if we did not set the property in an event handler
			return value;
		}

		/// <summary>Wird verwendet, wenn im Core eine Entity-Element Eigenschaft über die PropertyStore-Attribute von ValvaVel abgewickelt wird.</summary>
		/// <typeparam name="T">Datentyp des Entity-Element</typeparam>
		/// <param name="entity">Referenz auf die Entity</param>
		/// <param name="propertyName">Name des Elementes</param>
		/// <returns>Der Wert des Entity-Elementes im passenden Datentyp</returns>
		protected T GetPropertyEx<T>(object entity, string propertyName)
		{
			// 1) optional: get value out of PropertyMap                   
			PropertyItem pi;
			// A pending value in the PropertyMap takes precedence over the entity, so a value
			// stored by SetPropertyEx can be read back before it reaches the entity.
			if (_propertyMap != null && _propertyMap.TryGetValue(propertyName, out pi))
			{
				return (T)pi.Value;
			}

			// 2) search for PropertyInfo
			PropertyInfo propertyInfo = entity.GetType().GetProperty(propertyName);
			if (propertyInfo == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
					"A property with name '{0}' does not exist on the object of type {1}.",
					propertyName, entity.GetType()));
			}

			// 3) read Property with/without PropertyStore
			// note: GetPropertyGeneric<T> was written to get rid of a cast exception here: InvalidCastException
			try
			{
				T member;
				if (PropertyStore.Instance.HasPropertyStoreAttribute(propertyInfo))
				{
					// property HAS PropertyStore-Attribute -> get via PropertyStore
					member = PropertyStore.Instance.GetPropertyGeneric<T>(entity, propertyName);
				}
				else
				{
					// property does NOT have PropertyStore-Attribute -> get via reflection
					// but do all the casting here (with type information on T):
					member = (T)propertyInfo.GetValue(entity, null);
				}
				if (typeof(T) == typeof(string) && member == null)
				{
					return (T)(object)"";
				}
				else
				{
					return member;
				}
			}
			catch (InvalidCastException e)
			{
				// throw our own exception and keep the InvalidCastException as inner exception for later analysis
				throw new InvalidCastException(
					string.Format(CultureInfo.InvariantCulture,
					"The property with name '{0}' is not of the specified type ({1}).",
					propertyName, typeof(T)), e);
			}
		}

		/// <summary>Wird verwendet, wenn im Core ein Entity-Element via Eigenschaftdefinition über die PropertyStore-Klasse von VALVAVEL gesetzt werden soll.</summary>
		/// <typeparam name="T">Datentyp im Entity-Element</typeparam>
		/// <param name="entity">Referenz auf die Entity</param>
		/// <param name="propertyName">Element-Name</param>
		/// <param name="value">Gesetzter Wert</param>
		protected void SetPropertyEx<T>(object entity, string propertyName, T value)
		{
			// 1) search for PropertyInfo
			PropertyInfo propertyInfo = entity.GetType().GetProperty(propertyName);
			if (propertyInfo == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
					"A property with name '{0}' does not exist on the object of type {1}.",
					propertyName, entity.GetType()));
			}

			// 2) imidiatly set via PropertyStore if property has a PropertyStore-Attribute
			if (PropertyStore.Instance.HasPropertyStoreAttribute(propertyInfo))
			{
				PropertyStore.Instance.SetPropertyGeneric<T>(entity, propertyName, value);
			}

			// 3) fetch old value (taking the pending value from PropertyMap or the value directly from the entity)
			T oldValue;
			PropertyItem pi = null;
			if (PropertyMap.TryGetValue(propertyName, out pi))
			{
				oldValue = (T)pi.Value;
			}
			else
			{
				oldValue = (T)propertyInfo.GetValue(entity, null);
			}

			// 4) compare old and new value
			bool isDifferent = !Equals(oldValue, value);

			// 5) always set dirty flag to true if value has changed or target is of a struct and T is default(T)!!!
			bool isDefaultValue = Equals(value, default(T));
			if (isDifferent || isDefaultValue)
			{
				_dirty = true;

				// 6) store pending value in PropertyItem (used if a PropertyStore-Attribute is missing)
				if (pi == null)
				{
					pi = new PropertyItem();
					pi.LastValue = oldValue;
					pi.ConfirmedValue = null;
					pi.LastConfirmedValue = null;
					PropertyMap[propertyName] = pi;
				}
				pi.Value = value;

				// 7) invalidate any object state
				_validationStatus = ValidationStatus.Unchecked;

				// 8) raise the PropertyChanged event on EditableObjectBase
				EditableObjectBase editable = this as EditableObjectBase;
				if (editable != null && isDifferent)
				{
					editable.DoPropertyChanged(propertyName);
				}
			}
		}

		protected T GetChildObject<T>(ref T member, GetObjectMethod<T> getObject) where T : class, IBusinessCore
		{
			// With IgnoreGetChild set, the getter returns null without loading or caching
			// anything, even if the child field is already set.
			if (_ignoreGetChild == true)
			{
				return default(T);
			}
			else
			{
				// check the member 
				if (member == null)
				{
					// the object has not been instantiated yet
					// so instantiate it
					member = getObject();

					// if object was not instantiated, return default
					if (member == null)
					{
						return default(T);
					}

					// store the reference to this instance as the value's parent
					member.Parent = this;

					// get the name of the property to identify it
					string propertyName = new StackTrace().GetFrame(1).GetMethod().Name;
					propertyName = propertyName.Substring(4);

					// get the information about this business object
					_childObjectInfos[propertyName].CoreObject = member;
				}
				return member;
			}
		}


		/// <summary> 
		/// Setter method for childobjects 
		/// only used in BusinessBaseCollection! (ID24166) 
		/// </summary> 
		/// <typeparam name="T"></typeparam> 
		/// <param name="member"></param> 
		/// <returns></returns> 
		protected T SetChildObjectShallow<T>(T member) where T : IBusinessCore
		{
			// get the name of the property to identify it
			string propertyName = new StackTrace().GetFrame(1).GetMethod().Name;
			propertyName = propertyName.Substring(4);

			// get the information about this businessobject
			_childObjectInfos[propertyName].CoreObject = member;

			// store the reference to this instance as the value's parent
			member.Parent = this;
			return member;
		}

		protected T GetChildObjectEx<T>(ref T member, string propertyName, GetObjectMethod<T> getObject)
			where T : class, IBusinessCore
		{
			if (_ignoreGetChild == true)
			{
				return default(T);
			}
			else
			{
				// check the member 
				if (member == null)
				{
					// Unlike GetChildObject, the property name is passed in explicitly, so this
					// does not depend on the calling stack frame.
					ChildObjectInfo childObjectInfo = _childObjectInfos[propertyName];

					// A child marked AllowNull that was set to null on purpose stays null. It is
					// not loaded again.
					if (childObjectInfo.ChildAttributes.AllowNull && childObjectInfo.WasSetToNull)
					{
						return default(T);
					}

					// the object has not been instantiated yet
					// so instantiate it
					member = getObject();

					// if object was not instantiated, return default
					if (member == null)
					{
						return default(T);
					}

					// store the reference to this instance as the value's parent
					member.Parent = this;

					// get the information about this business object
					childObjectInfo.CoreObject = member;
				}
				return member;
			}
		}


		/// <summary> 
		/// Getter for collections of business objects 
		/// </summary> 
		/// <typeparam name="T"></typeparam> 
		/// <typeparam name="C"></typeparam> 
		/// <param name="member"></param> 
		/// <returns></returns>

		/// <summary>
		/// Sets a child object by value: <paramref name="copyObject"/> copies <paramref name="value"/> into the child this
		/// object holds and returns it; null clears the child.
		/// </summary>
		protected T SetChildObjectEx<T>(T value, string propertyName, CopyObjectMethod<T> copyObject)
			where T : class, IBusinessCore
		{
			ChildObjectInfo childObjectInfo = _childObjectInfos[propertyName];
			childObjectInfo.WasSetToNull = value == null;
			if (value == null)
			{
				childObjectInfo.CoreObject = null;
				return default(T);
			}
			T member = copyObject(value);
			if (member != null)
			{
				member.Parent = this;
				childObjectInfo.CoreObject = member;
			}
			return member;
		}

		protected BusinessBaseCollection<T, C> GetChildCollection<T, C>(ref BusinessBaseCollection<T, C> member) where C : IBusinessObject where T : BusinessBaseCollection<T, C>
		{
			// check the member 
			if (member == null)
			{
				// The new collection receives this object's Parent as its parent.
				member = new BusinessBaseCollection<T, C>(Instance, Parent);
			}
			return member;
		}

		/// <summary> 
		/// Setter for collections of business objects 
		/// </summary> 
		/// <typeparam name="T"></typeparam> 
		/// <typeparam name="C"></typeparam> 
		/// <param name="member"></param> 
		/// <param name="value"></param> 
		/// <param name="createObject"></param> 
		/// <returns></returns> 
		protected BusinessBaseCollection<T, C> SetChildCollection<T, C>(BusinessBaseCollection<T, C> member, BusinessBaseCollection<T, C> value, CreateObjectMethod<C> createObject) where C : IBusinessObject where T : BusinessBaseCollection<T, C>
		{
			// A missing target collection is created with this object's Parent, not with this
			// object, as its parent.
			if (member == null)
			{
				member = new BusinessBaseCollection<T, C>(Instance, Parent);
			}

			//remove existing objects 
			List<C> existingItems = new List<C>();
			foreach (C item in member)
			{
				existingItems.Add(item);
			}
			foreach (C item in existingItems)
			{
				member.Remove(item);
			}
			//copy the new objects over to member 
			foreach (C valueItem in value)
			{
				C item = createObject();
				member.Add(item);
				((object)item as BusinessObjectBase).DeepCopyFrom(valueItem);
			}

			return member;
		}
		#endregion

		#region methods used by the BOM
		/// <summary> 
		/// MarkNew 
		/// </summary> 
		public void MarkNew()
		{
			_new = true;
			_dirty = true;
			_validationStatus = ValidationStatus.Unchecked;
			// A new object is unchecked, so reading BrokenRulesCollection throws until CheckRules
			// has run.
			_validationDepth = ValidationDepth.Top;
		}

		/// <summary> 
		/// MarkOld 
		/// </summary> 
		public void MarkOld()
		{
			_new = false;
			_dirty = false;
			// A freshly loaded object counts as checked for errors at top level. HasErrors still
			// runs a full errors-only pass the first time it is read, because the depth is Top.
			_validationStatus = ValidationStatus.CheckErrors;
			_validationDepth = ValidationDepth.Top;
		}
		#endregion

		#region identity and defaults
		/// <summary> 
		/// The value that identifies the object: its public Id property, or null if it has none. 
		/// </summary> 
		public virtual object GetIdValue()
		{
			PropertyInfo idProperty = GetType().GetProperty("Id");
			return idProperty == null ? null : idProperty.GetValue(this, null);
		}

		/// <summary> 
		/// Sets every public writable property declared by the type, child objects aside, to the default of its type. 
		/// </summary> 
		public virtual void SetAllPropertiesToDefault()
		{
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				if (property.CanWrite && property.GetIndexParameters().Length == 0 && !typeof(IBusinessCore).IsAssignableFrom(property.PropertyType))
				{
					property.SetValue(this, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null, null);
				}
			}
		}
		#endregion

		#region copy business properties (used to persist defaults)
		public virtual void DeepCopyFrom(IBusinessObject source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// propertyInfos mit NoSave & NoChild werden nicht beachtet (propertyInfo.CanWrite = false für Prop.)
			foreach (PropertyInfo propertyInfo in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				// exceptions
				bool skip = !propertyInfo.CanWrite;
				if (!skip)
				{
					object[] attributes = propertyInfo.GetCustomAttributes(typeof(PropertySpecAttribute), true);
					foreach (object aAttribut in attributes)
					{
						PropertySpec spec = ((PropertySpecAttribute)aAttribut).Spec;
						if ((spec == PropertySpec.NoSave) || (spec == PropertySpec.NoChild))
						{
							skip = true;
							break;
						}
					}
				}

				// set the property if not an exception
				if (!skip)
				{
					object value = propertyInfo.GetValue(source, null);
					// Null values are not copied, so the target keeps its own value wherever the
					// source value is null.
					if (value != null)
					{
						propertyInfo.SetValue(this, value, null);
					}
				}
			}
		}

		public static void CopyObject(object source, object target)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			Type sourceType = source.GetType();
			Type targetType = target.GetType();

			foreach (PropertyInfo propertyInfo in sourceType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				// Properties are matched by name only. If the types differ, SetValue throws
				// ArgumentException.
				PropertyInfo targetPropertyInfo = targetType.GetProperty(propertyInfo.Name);
				if (targetPropertyInfo != null && targetPropertyInfo.CanWrite)
				{
					object value = propertyInfo.GetValue(source, null);
					if (value != null)
					{
						targetPropertyInfo.SetValue(target, value, null);
					}
				}
			}
		}
		#endregion

		#region focuselement propertypath & severity
		public string FocusPropertyPath
		{
			get { return _focusPropertyPath; }
			set { this._focusPropertyPath = value; }
		}

		public RuleSeverity FocusSeverity
		{
			get { return _focusSeverity; }
			set { _focusSeverity = value; }
		}
		#endregion
	}
}
