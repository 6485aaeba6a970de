using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects 
{
	/// <summary>
	/// This class represents the company in the current installation.
	/// </summary>
	/// <remarks>
	/// Even if it is possible (and needed) to work with more than one company in the system at the same time, 
	/// this class encapsulates the information of the company that is currently <b>activated</b> within the system.
	/// </remarks>
	/// <seealso cref="ICompany"/>
	public class Company : EditableObjectBase,
		ICompany
	{
		#region Constructors / Destructors

		#region public Company(instance, persister, manager)
		/// <summary>
		/// Initializes a new business object using a ISessionInstance and a Persister.
		/// </summary>
		/// <param name="instance">The current session instance.</param>
		/// <param name="persister">The persister of the business object.</param>
		/// <param name="manager">The manager that has to be used to load related values.</param>
		public Company(
			ISessionInstance instance
			, Persister persister
			, ICompanyManager manager
		) : base (
			instance
			, persister
		)
		{
			// The base constructor has already run with these arguments, so these null checks take
			// effect only after the base class has accepted them.
			if ( persister == null )
				throw new ArgumentNullException( "persister" );

			if ( instance == null )
				throw new ArgumentNullException( "instance" );

			_data = (CompanyEntity) persister.Entity;
			// The manager must be a CompanyManagerBase; any other ICompanyManager makes this cast
			// throw. A null manager passes here but fails later, when a child object is first
			// read.
			_manager = (CompanyManagerBase)manager;

			base.Persister.OwningObject = this;
		}
		#endregion

		#endregion

		#region Properties

		#region Fields

		private CompanyEntity _data;
		private CompanyManagerBase _manager;
		private IAddress _address;
		private ITaxInfo _taxInfo;
		private IGroupCollection _groupCollection;
		private IEmployeeGroupCollection _employeeGroupCollection;

		#endregion

		#region public Object Id
		/// <summary>
		/// Definies the Id the object represents in the database.
		/// </summary>		
		public Object Id
		{
			get
			{
				return GetPropertyEx<Int32>( _data, "Id" );
			}
		}
		#endregion
		#region public String Name
		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		public String Name
		{
			get
			{
				return GetPropertyEx<String>( _data, "Name" );
			}
			set
			{
				SetPropertyEx<String>( _data, "Name", value );
			}
		}
		#endregion
		#region public String Name2
		/// <summary>
		/// Gets or sets the Name2.
		/// </summary>		
		public String Name2
		{
			get
			{
				return GetPropertyEx<String>( _data, "Name2" );
			}
			set
			{
				SetPropertyEx<String>( _data, "Name2", value );
			}
		}
		#endregion

		#region public IAddress Address
		/// <summary>
		/// Gets or sets the Address.
		/// </summary>
		public IAddress Address
		{
			get
			{
				// Loaded lazily through the manager on first access and kept in _address after
				// that.
				return GetChildObjectEx<IAddress>( ref _address, "Address", new GetObjectMethod<IAddress>( GetAddress ) );
			}
			set
			{
				// The given address is not stored as it is; CopyAddress copies its values into the
				// company's own address object.
				_address = SetChildObjectEx<IAddress>( value, "Address", new CopyObjectMethod<IAddress>( CopyAddress ) );
			}
		}
		#region private IAddress GetAddress()
		private IAddress GetAddress()
		{
			return _manager.GetAddress( this );
		}
		#endregion
		#region private IAddress CopyAddress( addressSource )
		private IAddress CopyAddress( IAddress addressSource )
		{
			// Reading the Address property first loads or returns the existing child, so the copy
			// goes into the object the company already owns rather than the caller's object.
			Address newValue = (Address)this.Address;
			newValue.DeepCopyFrom( addressSource );
			return newValue;
		}
		#endregion

		#endregion
		#region public ITaxInfo TaxInfo
		/// <summary>
		/// Gets the TaxInfo.
		/// </summary>
		public ITaxInfo TaxInfo
		{
			get
			{
				// TaxInfo has no setter; it is loaded once through the manager and then kept in
				// _taxInfo.
				return GetChildObjectEx<ITaxInfo>( ref _taxInfo, "TaxInfo", new GetObjectMethod<ITaxInfo>( GetTaxInfo ) );
			}
		}
		#region private ITaxInfo GetTaxInfo()
		private ITaxInfo GetTaxInfo()
		{
			return _manager.GetTaxInfo( this );
		}
		#endregion

		#endregion
		#region public IGroupCollection GroupList
		public IGroupCollection GroupList
		{
			get
			{
				// The group list is fetched lazily through the manager on first access and cached
				// in the field.
				return GetChildObjectEx<IGroupCollection>( ref _groupCollection, "GroupList", new GetObjectMethod<IGroupCollection>( GetGroupList ) );
			}
		}
		#region private IGroupCollection GetGroupList()
		private IGroupCollection GetGroupList()
		{
			return _manager.GetGroupList( this );
		}
		#endregion

		#endregion
		#region public IEmployeeGroupCollection EmployeeGroupList
		public IEmployeeGroupCollection EmployeeGroupList
		{
			get
			{
				// Loaded lazily like GroupList, through its own manager call and its own field.
				return GetChildObjectEx<IEmployeeGroupCollection>( ref _employeeGroupCollection, "EmployeeGroupList", new GetObjectMethod<IEmployeeGroupCollection>( GetEmployeeGroupList ) );
			}
		}
		#region private IEmployeeGroupCollection GetEmployeeGroupList()
		private IEmployeeGroupCollection GetEmployeeGroupList()
		{
			return _manager.GetEmployeeGroupList( this );
		}
		#endregion
		#endregion

		#endregion
	}
}
