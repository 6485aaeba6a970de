using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Represents an Entity used for queries.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeeShortInfoQueryEntity : IQueryEntity, IQueryEntityDataHandler
	{
		IData _data;

		IEntityContext _context;

		EmployeeShortInfoQueryEntity() : this(null)
		{
		}

		EmployeeShortInfoQueryEntity(IEntityContext context)
		{
			this._context = context;
		}

		#region IQueryEntity implementation

		IQueryEntityData IQueryEntityDataHandler.Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = (IData)value;
			}
		}

		IEntityContext IQueryEntity.Context
		{
			get
			{
				return this._context;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the value of the Id field.
		/// </summary>
		public Int32 Id
		{
			get
			{
				return this._data.Id;
			}
		}
		/// <summary>
		/// Returns the value of the FirstName field.
		/// </summary>
		public string FirstName
		{
			get
			{
				return this._data.FirstName;
			}
		}
		/// <summary>
		/// Returns the value of the LastName field.
		/// </summary>
		public string LastName
		{
			get
			{
				return this._data.LastName;
			}
		}
		/// <summary>
		/// Returns the value of the Number field.
		/// </summary>
		public string Number
		{
			get
			{
				return this._data.Number;
			}
		}
		/// <summary>
		/// Returns the value of the BirthName field.
		/// </summary>
		public string BirthName
		{
			get
			{
				return this._data.BirthName;
			}
		}
		/// <summary>
		/// Returns the value of the DateOfBirth field.
		/// </summary>
		public System.Nullable<DateTime> DateOfBirth
		{
			get
			{
				return this._data.DateOfBirth;
			}
		}
		/// <summary>
		/// Returns the value of the Disability field.
		/// </summary>
		public System.Nullable<int> Disability
		{
			get
			{
				return this._data.Disability;
			}
		}
		/// <summary>
		/// Returns the value of the DisabilityClaim field.
		/// </summary>
		public System.Nullable<int> DisabilityClaim
		{
			get
			{
				return this._data.DisabilityClaim;
			}
		}
		/// <summary>
		/// Returns the value of the Gender field.
		/// </summary>
		public System.Nullable<int> Gender
		{
			get
			{
				return this._data.Gender;
			}
		}
		/// <summary>
		/// Returns the value of the EmploymentBegin field.
		/// </summary>
		public System.Nullable<DateTime> EmploymentBegin
		{
			get
			{
				return this._data.EmploymentBegin;
			}
		}
		/// <summary>
		/// Returns the value of the EmploymentEnd field.
		/// </summary>
		public System.Nullable<DateTime> EmploymentEnd
		{
			get
			{
				return this._data.EmploymentEnd;
			}
		}
		/// <summary>
		/// Returns the value of the PostalCode field.
		/// </summary>
		public string PostalCode
		{
			get
			{
				return this._data.PostalCode;
			}
		}
		/// <summary>
		/// Returns the value of the City field.
		/// </summary>
		public string City
		{
			get
			{
				return this._data.City;
			}
		}
		/// <summary>
		/// Returns the value of the Street field.
		/// </summary>
		public string Street
		{
			get
			{
				return this._data.Street;
			}
		}
		/// <summary>
		/// Returns the value of the StreetNumber field.
		/// </summary>
		public string StreetNumber
		{
			get
			{
				return this._data.StreetNumber;
			}
		}
		/// <summary>
		/// Returns the value of the State field.
		/// </summary>
		public string State
		{
			get
			{
				return this._data.State;
			}
		}
		/// <summary>
		/// Returns the value of the Country field.
		/// </summary>
		public string Country
		{
			get
			{
				return this._data.Country;
			}
		}
		/// <summary>
		/// Returns the value of the TelCompany field.
		/// </summary>
		public string TelCompany
		{
			get
			{
				return this._data.TelCompany;
			}
		}
		/// <summary>
		/// Returns the value of the TelPrivate field.
		/// </summary>
		public string TelPrivate
		{
			get
			{
				return this._data.TelPrivate;
			}
		}
		/// <summary>
		/// Returns the value of the EMailCompany field.
		/// </summary>
		public string EMailCompany
		{
			get
			{
				return this._data.EMailCompany;
			}
		}
		/// <summary>
		/// Returns the value of the Group field.
		/// </summary>
		public string Group
		{
			get
			{
				return this._data.Group;
			}
		}
		/// <summary>
		/// Returns the value of the Boss field.
		/// </summary>
		public string Boss
		{
			get
			{
				return this._data.Boss;
			}
		}
		/// <summary>
		/// Returns the value of the bGesperrt field.
		/// </summary>
		public int bGesperrt
		{
			get
			{
				return this._data.bGesperrt;
			}
		}
		#endregion

		/// <summary>
		/// Gets entities of type <see cref="EmployeeShortInfoQueryEntity"/> from the database according to the
		/// Selects: Default; Filters: None etc.
		/// </summary>
		public static EmployeeShortInfoQueryEntity LoadEntityDefault()
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			QueryEntityAccessor<EmployeeShortInfoQueryEntity> accessor = new QueryEntityAccessor<EmployeeShortInfoQueryEntity>();
			return accessor.LoadEntity(parameters, Selects.Default);
		}

		/// <summary>
		/// Gets entities of type <see cref="EmployeeShortInfoQueryEntity"/> from the database according to the
		/// Selects: Default; Filters: None etc.
		/// </summary>
		public static IList<EmployeeShortInfoQueryEntity> LoadEntitiesDefault()
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			QueryEntityAccessor<EmployeeShortInfoQueryEntity> accessor = new QueryEntityAccessor<EmployeeShortInfoQueryEntity>();
			return accessor.LoadEntities(parameters, Selects.Default);
		}

		/// <summary>
		/// Provides all field declarations for elements of <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Fields
		{
			private Fields()
			{
			}

			/// <summary>
			/// Returns the field declaration for Id.
			/// </summary>
			public static IFieldInfo Id
			{
				get
				{
					return _id;
				}
			}
			/// <summary>
			/// Returns the field declaration for FirstName.
			/// </summary>
			public static IFieldInfo FirstName
			{
				get
				{
					return _firstName;
				}
			}
			/// <summary>
			/// Returns the field declaration for LastName.
			/// </summary>
			public static IFieldInfo LastName
			{
				get
				{
					return _lastName;
				}
			}
			/// <summary>
			/// Returns the field declaration for Number.
			/// </summary>
			public static IFieldInfo Number
			{
				get
				{
					return _number;
				}
			}
			/// <summary>
			/// Returns the field declaration for BirthName.
			/// </summary>
			public static IFieldInfo BirthName
			{
				get
				{
					return _birthName;
				}
			}
			/// <summary>
			/// Returns the field declaration for DateOfBirth.
			/// </summary>
			public static IFieldInfo DateOfBirth
			{
				get
				{
					return _dateOfBirth;
				}
			}
			/// <summary>
			/// Returns the field declaration for Disability.
			/// </summary>
			public static IFieldInfo Disability
			{
				get
				{
					return _disability;
				}
			}
			/// <summary>
			/// Returns the field declaration for DisabilityClaim.
			/// </summary>
			public static IFieldInfo DisabilityClaim
			{
				get
				{
					return _disabilityClaim;
				}
			}
			/// <summary>
			/// Returns the field declaration for Gender.
			/// </summary>
			public static IFieldInfo Gender
			{
				get
				{
					return _gender;
				}
			}
			/// <summary>
			/// Returns the field declaration for EmploymentBegin.
			/// </summary>
			public static IFieldInfo EmploymentBegin
			{
				get
				{
					return _employmentBegin;
				}
			}
			/// <summary>
			/// Returns the field declaration for EmploymentEnd.
			/// </summary>
			public static IFieldInfo EmploymentEnd
			{
				get
				{
					return _employmentEnd;
				}
			}
			/// <summary>
			/// Returns the field declaration for PostalCode.
			/// </summary>
			public static IFieldInfo PostalCode
			{
				get
				{
					return _postalCode;
				}
			}
			/// <summary>
			/// Returns the field declaration for City.
			/// </summary>
			public static IFieldInfo City
			{
				get
				{
					return _city;
				}
			}
			/// <summary>
			/// Returns the field declaration for Street.
			/// </summary>
			public static IFieldInfo Street
			{
				get
				{
					return _street;
				}
			}
			/// <summary>
			/// Returns the field declaration for StreetNumber.
			/// </summary>
			public static IFieldInfo StreetNumber
			{
				get
				{
					return _streetNumber;
				}
			}
			/// <summary>
			/// Returns the field declaration for State.
			/// </summary>
			public static IFieldInfo State
			{
				get
				{
					return _state;
				}
			}
			/// <summary>
			/// Returns the field declaration for Country.
			/// </summary>
			public static IFieldInfo Country
			{
				get
				{
					return _country;
				}
			}
			/// <summary>
			/// Returns the field declaration for TelCompany.
			/// </summary>
			public static IFieldInfo TelCompany
			{
				get
				{
					return _telCompany;
				}
			}
			/// <summary>
			/// Returns the field declaration for TelPrivate.
			/// </summary>
			public static IFieldInfo TelPrivate
			{
				get
				{
					return _telPrivate;
				}
			}
			/// <summary>
			/// Returns the field declaration for EMailCompany.
			/// </summary>
			public static IFieldInfo EMailCompany
			{
				get
				{
					return _eMailCompany;
				}
			}
			/// <summary>
			/// Returns the field declaration for Group.
			/// </summary>
			public static IFieldInfo Group
			{
				get
				{
					return _group;
				}
			}
			/// <summary>
			/// Returns the field declaration for Boss.
			/// </summary>
			public static IFieldInfo Boss
			{
				get
				{
					return _boss;
				}
			}
			/// <summary>
			/// Returns the field declaration for bGesperrt.
			/// </summary>
			public static IFieldInfo bGesperrt
			{
				get
				{
					return _bGesperrt;
				}
			}

			private static IFieldInfo _id = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Id");
			private static IFieldInfo _firstName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "FirstName");
			private static IFieldInfo _lastName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "LastName");
			private static IFieldInfo _number = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Number");
			private static IFieldInfo _birthName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "BirthName");
			private static IFieldInfo _dateOfBirth = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "DateOfBirth");
			private static IFieldInfo _disability = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Disability");
			private static IFieldInfo _disabilityClaim = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "DisabilityClaim");
			private static IFieldInfo _gender = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Gender");
			private static IFieldInfo _employmentBegin = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "EmploymentBegin");
			private static IFieldInfo _employmentEnd = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "EmploymentEnd");
			private static IFieldInfo _postalCode = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "PostalCode");
			private static IFieldInfo _city = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "City");
			private static IFieldInfo _street = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Street");
			private static IFieldInfo _streetNumber = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "StreetNumber");
			private static IFieldInfo _state = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "State");
			private static IFieldInfo _country = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Country");
			private static IFieldInfo _telCompany = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "TelCompany");
			private static IFieldInfo _telPrivate = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "TelPrivate");
			private static IFieldInfo _eMailCompany = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "EMailCompany");
			private static IFieldInfo _group = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Group");
			private static IFieldInfo _boss = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Boss");
			private static IFieldInfo _bGesperrt = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "bGesperrt");

			private static IFieldInfo[] _all = new IFieldInfo[] 
				{ 
					_id, _firstName, _lastName, _number, _birthName, _dateOfBirth, _disability, _disabilityClaim, _gender, _employmentBegin, _employmentEnd, _postalCode, _city, _street, _streetNumber, _state, _country, _telCompany, _telPrivate, _eMailCompany, _group, _boss, _bGesperrt
				}; 

			/// <summary>
			/// Gets an enumeration of all declared <see cref="IFieldInfo"/>s.
			/// </summary>
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					return _all;
				}
			}
		}
		
		/// <summary>
		/// Provides all parameter declarations for elements of <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters()
			{
			}
		}
		
		/// <summary>
		/// Provides all select declarations for elements of <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Selects
		{
			private Selects()
			{
			}

			/// <summary>
			/// Returns the select declaration for Default.
			/// </summary>
			public static ISelectInfo Default
			{
				get
				{
					return _default;
				}
			}

			private static ISelectInfo _default = new SelectInfo("Default");

		}
		#region IData interface
		
		/// <summary>
		/// Represents the accessors for the actual data of any <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public interface IData : IQueryEntityData
		{
			/// <summary>
			/// Gets the value of the Id field.
			/// </summary>
			Int32 Id
			{
				get;
			}

			/// <summary>
			/// Gets the value of the FirstName field.
			/// </summary>
			string FirstName
			{
				get;
			}

			/// <summary>
			/// Gets the value of the LastName field.
			/// </summary>
			string LastName
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Number field.
			/// </summary>
			string Number
			{
				get;
			}

			/// <summary>
			/// Gets the value of the BirthName field.
			/// </summary>
			string BirthName
			{
				get;
			}

			/// <summary>
			/// Gets the value of the DateOfBirth field.
			/// </summary>
			System.Nullable<DateTime> DateOfBirth
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Disability field.
			/// </summary>
			System.Nullable<int> Disability
			{
				get;
			}

			/// <summary>
			/// Gets the value of the DisabilityClaim field.
			/// </summary>
			System.Nullable<int> DisabilityClaim
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Gender field.
			/// </summary>
			System.Nullable<int> Gender
			{
				get;
			}

			/// <summary>
			/// Gets the value of the EmploymentBegin field.
			/// </summary>
			System.Nullable<DateTime> EmploymentBegin
			{
				get;
			}

			/// <summary>
			/// Gets the value of the EmploymentEnd field.
			/// </summary>
			System.Nullable<DateTime> EmploymentEnd
			{
				get;
			}

			/// <summary>
			/// Gets the value of the PostalCode field.
			/// </summary>
			string PostalCode
			{
				get;
			}

			/// <summary>
			/// Gets the value of the City field.
			/// </summary>
			string City
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Street field.
			/// </summary>
			string Street
			{
				get;
			}

			/// <summary>
			/// Gets the value of the StreetNumber field.
			/// </summary>
			string StreetNumber
			{
				get;
			}

			/// <summary>
			/// Gets the value of the State field.
			/// </summary>
			string State
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Country field.
			/// </summary>
			string Country
			{
				get;
			}

			/// <summary>
			/// Gets the value of the TelCompany field.
			/// </summary>
			string TelCompany
			{
				get;
			}

			/// <summary>
			/// Gets the value of the TelPrivate field.
			/// </summary>
			string TelPrivate
			{
				get;
			}

			/// <summary>
			/// Gets the value of the EMailCompany field.
			/// </summary>
			string EMailCompany
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Group field.
			/// </summary>
			string Group
			{
				get;
			}

			/// <summary>
			/// Gets the value of the Boss field.
			/// </summary>
			string Boss
			{
				get;
			}

			/// <summary>
			/// Gets the value of the bGesperrt field.
			/// </summary>
			int bGesperrt
			{
				get;
			}

		}

		#endregion
	}
}
