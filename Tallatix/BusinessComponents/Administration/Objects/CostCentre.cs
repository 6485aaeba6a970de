using System;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Administration.Objects;
using System.Globalization;
using Tallatix.BC.Administration.Objects.Resources;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Implements the <see cref="Tallatix.BusinessComponents.Administration.Objects.ICostCentre"/> interface.
	/// </summary>
	/// <remarks>
	/// Represents a Cost Centre such as seen in SKL Org or SKR 03
	/// Holds all neccessary data for this object such as Id, Name, ShortName...
	/// </remarks>
	public class CostCentre : EditableObjectBase, ICostCentre
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CostCentre"/> class.
		/// </summary>
		/// <param name="session">The <see cref="Tallatix.BusinessComponents.Core.Objects.ISessionInstance"/> that should own this object.</param>
		/// <param name="persister">The <see cref="Tallatix.BusinessComponents.Core.Objects.Persister"/> that should provide the persisted entity.</param>
		private CostCentreEntity _data;

		public CostCentre(ISessionInstance session, Persister persister)
			: base(session, persister)
		{
			// A null persister leaves _data null, and every property on this object then throws
			// NullReferenceException.
			if (persister != null)
			{
				// Links the persister back to this object before the entity is taken from it.
				persister.OwningObject = this;
				_data = (CostCentreEntity)persister.Entity;
			}
		}

		/// <summary>
		/// gets the id of the cost centre.
		/// </summary>
		public int Id
		{
			get
			{
				return _data.Id;
			}
			set
			{
				_data.Id = this.SetProperty<int>(_data.Id, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the cost centre.
		/// </summary>
		[ValidationSpec(RuleSeverity.Error, ValidationSpec.MinLength, 1)]
		[ValidationSpec(RuleSeverity.Error, ValidationSpec.MaxLength, 50)]
		[ValidationSpec(RuleSeverity.Error, "IsNameUnique")]
		public string Name
		{
			get
			{
				return _data.Name;
			}
			set
			{
				// Name must be 1 to 50 characters and unique among cost centres, as the validation
				// attributes above require; uniqueness is checked by IsNameUnique.
				_data.Name = this.SetProperty<string>(_data.Name, value);
			}
		}

		/// <summary>
		/// Gets or sets the shortname of the cost centre.
		/// </summary>
		[ValidationSpec(RuleSeverity.Error, ValidationSpec.MinLength, 1)]
		[ValidationSpec(RuleSeverity.Error, ValidationSpec.MaxLength, 25)]
		[ValidationSpec(RuleSeverity.Error, "IsShortNameUnique")]
		public string ShortName
		{
			get
			{
				return _data.ShortName;
			}
			set
			{
				// ShortName must be 1 to 25 characters and unique, checked by IsShortNameUnique.
				_data.ShortName = this.SetProperty<string>(_data.ShortName, value);
			}
		}

		
		/// <summary>
		/// Method that checks whether the deletion is allowed or not.
		/// </summary>
		/// <remarks>
		/// <para> 
		/// Current the method checks the Status of the cost centre based on the boolean IsUsed.
		/// </para>
		/// </remarks>
		/// <returns>Returns true if its not used.</returns>
		public Boolean CanDelete()
		{
			// A cost centre that is marked as used cannot be deleted.
			return !IsUsed;
		}

		/// <summary>
		/// gets the <see cref="Tallatix.BusinessComponents.Administration.Objects.CostCentreEntity"/> instance that contains the data.
		/// </summary>
		public CostCentreEntity Data
		{
			get
			{
				return this._data;
			}
		}
	
		#region IChangeInfo implementation

		public string CreatedBy
		{
			get
			{
				return _data.CreatedBy;
			}
			set
			{
				_data.CreatedBy = SetProperty<string>(_data.CreatedBy, value);
			}
		}

		public DateTime CreatedOn
		{
			get
			{
				// A missing creation date reads as DateTime.MinValue rather than null.
				return _data.CreatedOn.GetValueOrDefault();
			}
			set
			{
				_data.CreatedOn = SetProperty<DateTime>(_data.CreatedOn.GetValueOrDefault(), value);
			}
		}

		public string ModifiedBy
		{
			get
			{
				return _data.ModifiedBy;
			}
			set
			{
				_data.ModifiedBy = SetProperty<string>(_data.ModifiedBy, value);
			}
		}

		public DateTime ModifiedOn
		{
			get
			{
				return _data.ModifiedOn.GetValueOrDefault();
			}
			set
			{
				_data.ModifiedOn = SetProperty<DateTime>(_data.ModifiedOn.GetValueOrDefault(), value);
			}
		}

		#endregion

		#region IInitializable implementation

		/// <summary>
		/// Initializes object properties.
		/// </summary>
		public void Init()
		{
			// Only new objects get timestamps; loaded ones keep their stored values. InactiveSince
			// is also set to now, even though the element is not made inactive here.
			if (IsNew)
			{
				this._data.CreatedOn = DateTime.Now;
				this._data.ModifiedOn = DateTime.Now;
				this._data.InactiveSince = DateTime.Now;
			}
		}

		#endregion
		#region IUsageInfo implementation

		/// <summary>
		/// True, if the element is active.
		/// </summary>
		public Boolean Active 
		{ 
			get 
			{ 
				// Active is true only for a stored 1; null or any other number reads as false.
				return (this._data.Active == 1 && this._data.Active != null); 
			}
			set 
			{ 
				// The flag is persisted as an int: true becomes 1 and false becomes 0.
				this._data.Active = SetProperty<int>(this._data.Active.GetValueOrDefault(), value == true ? 1 : 0);
			}
		}

		public DateTime InactiveSince
		{
			get
			{
				return this._data.InactiveSince.GetValueOrDefault();
			}
			set
			{
				this._data.InactiveSince = SetProperty<DateTime>(this._data.InactiveSince.GetValueOrDefault(), value);
			}
		}

		/// <summary>
		/// True if the element is already used.
		/// </summary>
		public Boolean IsUsed 
		{
			get
			{
				// Null and any value other than 1 read as not used, which lets CanDelete allow
				// deletion.
				return (this._data.IsUsed == 1);
			}
			set
			{
				this._data.IsUsed = SetProperty<int>(this._data.IsUsed.GetValueOrDefault(), value == true ? 1 : 0);
			}
		}
		#endregion

		/// <summary>
		/// Check if the cost centre name is unique.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Must be as specifed by interface!")]
		public Boolean IsNameUnique(Object sender, RuleArgs args)
		{
			// The uniqueness rule asks the session's administration manager, so a session instance
			// must exist when validation runs.
			AdministrationManagerBase oManager = (AdministrationManagerBase)SessionInstance.Instance.GetManager<IAdministrationManager>();
			Boolean okay = oManager.IsCostCentreNameUnique(this);

			if (!okay)
			{
				// On failure the offending name is placed into the localized message shown to the
				// user.
				args.Description = string.Format(CultureInfo.CurrentUICulture, ValidationMessages.CostCentreNameMustBeUnique, this.Name);
			}
			return okay;
		}

		public static Boolean CanDeleteCostCentre(Object sender, RuleArgs args)
		{
			// The sender must implement ICostCentre, otherwise this cast throws.
			ICostCentre oCostCentre = (ICostCentre)sender;
			return oCostCentre.CanDelete();
		}

		/// <summary>
		/// Check if the cost centre shortname is unique.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Must be as specifed by interface!")]
		public Boolean IsShortNameUnique(Object sender, RuleArgs args)
		{
			// Works the same way as IsNameUnique, but checks the short name.
			AdministrationManagerBase oManager = (AdministrationManagerBase)SessionInstance.Instance.GetManager<IAdministrationManager>();
			Boolean okay = oManager.IsCostCentreShortNameUnique(this);

			if (!okay)
			{
				args.Description = string.Format(
						CultureInfo.CurrentUICulture,
						ValidationMessages.CostCentreShortNameMustBeUnique,
						this.ShortName);
			}
			return okay;
		}

	}
}
