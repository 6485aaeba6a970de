using System;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Administration;

namespace Tallatix.BusinessComponents.Administration.Objects 
{

	/// <summary>
	/// This class represents an address of a contact person, a person, a study etc.
	/// </summary>
	public class Address: EditableObjectBase,
		IAddress
	{
		#region Constructors / Destructors

		#region public Address(instance, persister)
		/// <summary>
		/// Initializes a new business object using a ISessionInstance and a Persister.
		/// </summary>
		/// <param name="instance">The current session instance.</param>
		/// <param name="persister">The persister of the business object.</param>
		public Address(
			ISessionInstance instance
			, Persister persister
		) : base (
			instance
			, persister
		)
		{
			// The base constructor has already run with these arguments before these checks, so a
			// null persister or instance is only reported here once the base class has accepted
			// it.
			if ( persister == null )
				throw new ArgumentNullException( "persister" );

			if ( instance == null )
				throw new ArgumentNullException( "instance" );

			// The persister must carry an AddressEntity; any other entity type makes this cast
			// throw an InvalidCastException.
			_data = (AddressEntity) persister.Entity;

			// Registers this object as the owner of its persister, so persistence work started
			// through the persister can reach this business object.
			base.Persister.OwningObject = this;
		}
		#endregion

		#endregion

		#region Properties

		#region Fields

		private AddressEntity _data;

		#endregion

		#region public string Street
		/// <summary>
		/// Gets or sets the Street.
		/// </summary>		
		public string Street
		{
			get
			{
				return GetPropertyEx<string>( _data, "Street" );
			}
			set
			{
				SetPropertyEx<string>( _data, "Street", value );
			}
		}
		#endregion
		#region public string StreetNumber
		/// <summary>
		/// Gets or sets the StreetNumber.
		/// </summary>		
		public string StreetNumber
		{
			get
			{
				return GetPropertyEx<string>( _data, "StreetNumber" );
			}
			set
			{
				SetPropertyEx<string>( _data, "StreetNumber", value );
			}
		}
		#endregion
		#region public string PostalCode
		/// <summary>
		/// Gets or sets the PostalCode.
		/// </summary>		
		public string PostalCode
		{
			get
			{
				return GetPropertyEx<string>( _data, "PostalCode" );
			}
			set
			{
				SetPropertyEx<string>( _data, "PostalCode", value );
			}
		}
		#endregion
		#region public string City
		/// <summary>
		/// Gets or sets the City.
		/// </summary>		
		public string City
		{
			get
			{
				return GetPropertyEx<string>( _data, "City" );
			}
			set
			{
				SetPropertyEx<string>( _data, "City", value );
			}
		}
		#endregion
		#region public FederalState FederalState
		/// <summary>
		/// Gets or sets the FederalState.
		/// </summary>		
		public FederalState FederalState
		{
			get
			{
				// The entity stores the federal state as a plain int; the cast maps it straight
				// onto the enum, so a stored value with no matching member still comes back
				// without error.
				return (FederalState)GetPropertyEx<int>( _data, "FederalState" );
			}
			set
			{
				SetPropertyEx<int>( _data, "FederalState", (int)value );
			}
		}
		#endregion
		#region public int Country
		/// <summary>
		/// Gets or sets the Country.
		/// </summary>		
		public int Country
		{
			get
			{
				// The country is kept as a raw id, not an object; GetCountryNameById on the
				// administration manager turns it into a name.
				return GetPropertyEx<int>( _data, "Country" );
			}
			set
			{
				SetPropertyEx<int>( _data, "Country", value );
			}
		}
		#endregion
		#region public string AddressSupplement
		/// <summary>
		/// Gets or sets the AddressSupplement.
		/// </summary>		
		public string AddressSupplement
		{
			get
			{
				return GetPropertyEx<string>( _data, "AddressSupplement" );
			}
			set
			{
				SetPropertyEx<string>( _data, "AddressSupplement", value );
			}
		}
		#endregion

		#endregion
	}
}
