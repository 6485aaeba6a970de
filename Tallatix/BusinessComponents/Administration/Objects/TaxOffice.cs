using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// default implementation of ITaxOffice.
	/// </summary>
	public class TaxOffice : EditableObjectBase, ITaxOffice
	{
		/// <summary>
		/// Initializes a new instance of <see cref="Tallatix.BusinessComponents.Administration.Objects.TaxOffice"/>.
		/// </summary>
		/// <param name="instance">The <see cref="Tallatix.BusinessComponents.Core.Objects.ISessionInstance"/> that should own this object.</param>
		/// <param name="persister">The <see cref="Tallatix.BusinessComponents.Core.Objects.Persister"/> that should provide the persisted entity.</param>
		/// <param name="manager">The <see cref="Tallatix.BusinessComponents.Administration.Objects.ICompanyManager"/> that manages this object.</param>
		/// <exception cref="System.ArgumentNullException">An argument (<pramref name="instance"/> or <pramref name="persister"/>) is null.</exception>
		public TaxOffice(ISessionInstance instance, Persister persister, ICompanyManager manager)
			: base(instance, persister)
		{
			// The base constructor has already received both arguments, so these checks run after
			// it; they still ensure the casts and the persister wiring below never see null.
			if (persister == null)
			{
				throw new ArgumentNullException("persister");
			}
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			// The persister must carry a TaxOfficeEntity; any other entity type makes this cast
			// throw InvalidCastException.
			_data = (TaxOfficeEntity)persister.Entity;

			// The manager must derive from CompanyManagerBase, since GetAddress below is called on
			// that type; a null manager passes here and fails only when the address is first
			// loaded.
			_manager = (CompanyManagerBase)manager;

			// Links the persister back to this object, so the persisted entity is owned by this
			// instance.
			this.Persister.OwningObject = this;
		}


		/// <summary>
		/// Gets the id of the entity.
		/// </summary>
		/// <value></value>
		public object Id
		{
			get
			{
				// The entity id is read as an int but exposed as object, so callers comparing ids
				// must unbox or compare by value.
				return this.GetPropertyEx<int>(_data, "Id");
			}
		}

		/// <summary>
		/// Gets or sets the name of the tax office.
		/// </summary>
		/// <value>The name of the tax office.</value>
		public string Name
		{
			get
			{
				return this.GetPropertyEx<string>(_data, "Name");
			}
			set
			{
				this.SetPropertyEx<string>(_data, "Name", value);
			}
		}

		/// <summary>
		/// Gets or sets the number of the tax office.
		/// </summary>
		/// <value>The number of the tax office.</value>
		public int Number
		{
			get
			{
				return this.GetPropertyEx<int>(_data, "Number");
			}
			set
			{
				this.SetPropertyEx<int>(_data, "Number", value);
			}
		}

		/// <summary>
		/// Gets or sets the telephone number of the tax office.
		/// </summary>
		/// <value>The telephone number of the tax office.</value>
		public string Telephone
		{
			get
			{
				return this.GetPropertyEx<string>(_data, "Telephone");
			}
			set
			{
				this.SetPropertyEx<string>(_data, "Telephone", value);
			}
		}
		
		/// <summary>
		/// Gets or sets the email address of the tax office.
		/// </summary>
		/// <value>The email address of the tax office.</value>
		public string EMail
		{
			get
			{
				return this.GetPropertyEx<string>(_data, "EMail");
			}
			set
			{
				this.SetPropertyEx<string>(_data, "EMail", value);
			}
		}

		/// <summary>
		/// Gets or sets the address of the tax office.
		/// </summary>
		/// <value>The address.</value>
		public IAddress Address
		{
			get
			{
				// The method GetChildObjectEx gets the current child object. If the child object is null 
				// it call the method GetAddress to get the child object.
				return this.GetChildObjectEx<IAddress>(ref _address, "Address", GetAddress);
			}
			set
			{
				// Assigning copies the incoming address into the existing one instead of replacing
				// the reference, so the instance held by this tax office keeps its identity.
				_address = this.SetChildObjectEx<IAddress>(value, "Address", CopyAddress);
			}
		}

		/// <summary>
		/// Gets or sets the registration period for wage tax voucher.
		/// </summary>
		/// <value>The registration period for wage tax voucher.</value>
		public WageTaxRegistrationPeriod WageTaxRegistrationPeriod
		{
			get
			{
				// Stored as a plain int; any stored value casts without a check, including values
				// that match no defined WageTaxRegistrationPeriod member.
				return (WageTaxRegistrationPeriod)this.GetPropertyEx<int>(_data, "WageTaxRegistrationPeriod");
			}
			set
			{
				this.SetPropertyEx<int>(_data, "WageTaxRegistrationPeriod", (int)value);
			}
		}
		
		/// <summary>
		/// Gets the <see cref="IAddress"/> instance.
		/// </summary>
		/// <returns></returns>
		private IAddress GetAddress()
		{
			return _manager.GetAddress(this);
		}
		
		/// <summary>
		/// Copies the passed <see cref="IAddress"/> instance to the existing one.
		/// </summary>
		/// <param name="addressSource">The <see cref="Tallatix.BusinessComponents.Administration.Objects.IAddress"/> instance that provides the new data.</param>
		/// <returns>The copied object.</returns>
		private IAddress CopyAddress(IAddress addressSource)
		{
			// Reading Address here may trigger the lazy load, so the copy target always exists
			// before DeepCopyFrom runs.
			Address a = (Address)Address;
			a.DeepCopyFrom(addressSource);
			return a;
		}

		/// <summary>
		/// Holds the <see cref="Tallatix.BusinessComponents.Administration.Objects.TaxOfficeEntity"/> instance that contains the data.
		/// </summary>
		private TaxOfficeEntity _data;

		/// <summary>
		/// Holds the <see cref="Tallatix.BusinessComponents.Administration.Objects.CompanyManagerBase"/> instance that manages this instance.
		/// </summary>
		private CompanyManagerBase _manager;

		/// <summary>
		/// Holds the <see cref="Tallatix.BusinessComponents.Administration.Objects.IAddress"/> instance that contains the data on
		/// address of the tax office.
		/// </summary>
		/// <value></value>
		private IAddress _address;
	}
}
