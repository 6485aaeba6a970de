using System;
using Tallatix.BC.Administration.Objects.Resources;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Implements the basic functionality of ICostUnit.
	/// </summary>
	public class CostUnit :EditableObjectBase, ICostUnit
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Tallatix.BusinessComponents.Administration.Objects.CostUnit"/> class.
		/// </summary>
		/// <param name="session">The <see cref="Tallatix.BusinessComponents.Core.Objects.ISessionInstance"/> that should own this object.</param>
		/// <param name="persister">The <see cref="Tallatix.BusinessComponents.Core.Objects.Persister"/> that should provide the persisted entity.</param>
		public CostUnit(ISessionInstance session, Persister persister)
			: base(session, persister)
		{
			// A null persister leaves _data null, and every property on this object then throws
			// NullReferenceException.
			if (persister != null)
			{
				persister.OwningObject = this;
				_data = (CostUnitEntity)persister.Entity;
			}
		}

		/// <summary>
		/// gets the id of the cost unit.
		/// </summary>
		public int Id
		{
			get
			{
				return _data.Id;
			}
		}

		/// <summary>
		/// Gets or sets the name of the cost unit.
		/// </summary>
		public String Name
		{
			get
			{
				return _data.Name;
			}
			set
			{
				// Unlike CostCentre, Name and ShortName carry no length or uniqueness validation
				// here.
				_data.Name = this.SetProperty<String>(_data.Name, value);
			}
		}

		/// <summary>
		/// Gets or sets the shortname of the cost unit.
		/// </summary>
		public String ShortName
		{
			get
			{
				return _data.ShortName;
			}
			set
			{
				_data.ShortName = this.SetProperty<String>(_data.ShortName, value);
			}
		}

		public Boolean Active
		{
			get
			{
				// A stored null reads as inactive, and only 1 counts as active.
				return (this._data.Active == 1);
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

		public Boolean IsUsed
		{
			get
			{
				// A stored null reads as unused.
				return (this._data.IsUsed == 1);
			}
			set
			{
				this._data.IsUsed = SetProperty<int>(this._data.IsUsed.GetValueOrDefault(), value == true ? 1 : 0);
			}
		}

		public CostUnitEntity Data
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
			// Only new objects are stamped; CreatedOn, ModifiedOn and InactiveSince all start at
			// the current local time.
			if (IsNew)
			{
				this._data.CreatedOn = DateTime.Now;
				this._data.ModifiedOn = DateTime.Now;
				this._data.InactiveSince = DateTime.Now;
			}
		}

		#endregion

		/// <summary>
		/// Holds the <see cref="Tallatix.BusinessComponents.Administration.Objects.CostUnitEntity"/> instance that contains the data.
		/// </summary>
		private CostUnitEntity _data;
	}
}
