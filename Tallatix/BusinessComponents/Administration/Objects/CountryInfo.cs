using System;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Administration.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Implements the <see cref="Tallatix.BusinessComponents.Administration.Objects.ICountryInfo"/> interface.
	/// </summary>
	public class CountryInfo : BusinessObjectBase, ICountryInfo
	{
		/// <summary>
		/// Creates a new instance of the <see cref="CountryInfo"/> class.
		/// </summary>
		/// <param name="session">The <see cref="Tallatix.BusinessComponents.Core.Objects.ISessionInstance"/> that should own this object.</param>
		/// <param name="persister">The <see cref="Tallatix.BusinessComponents.Core.Objects.Persister"/> that should provide the persisted entity.</param>
		public CountryInfo(ISessionInstance session, Persister persister)
			: base(session)
		{
			// Read-only data comes from the query entity rather than an editable entity; a null
			// persister leaves _data null, and every getter then throws.
			if (persister != null)
			{
				this._data = (CountryQueryEntity)persister.QueryEntity;
			}
		}

		/// <summary>
		/// Gets the id of the entity.
		/// </summary>
		public Int32 Id 
		{
			get 
			{
				return _data.Id;
			}
		}

		/// <summary>
		/// Gets the name of the country.
		/// </summary>
		public String Name
		{
			get
			{
				return _data.Name;
			}
		}

		/// <summary>
		/// Gets the alternative name of the country.
		/// </summary>
		public String Name2
		{
			get
			{
				return _data.Name2;
			}
		}

		/// <summary>
		/// Gets the ISO code of country taken from <see href="http://www.iso.org/iso/support/country_codes/the_iso_3166_code_lists/english_country_names_and_code_elements.htm"/>.
		/// combined with <see href="http://www.iso.org/iso/iso-3166-1-decoding-table#A"/>.
		/// </summary>
		public String ISOCode
		{
			get
			{
				return _data.ISOCode;
			}
		}
	
		/// <summary>
		/// Gets the nationality of the country.
		/// </summary>
		public String Nationality
		{
			get
			{
				return _data.Nationality;
			}
		}

		/// <summary>
		/// Gets the beginning to use this country.
		/// </summary>
		public DateTime? ValidBegin
		{
			get
			{
				return _data.ValidBegin;
			}
		}

		/// <summary>
		/// Gets the finish to use this country.
		/// </summary>
		public DateTime? ValidEnd
		{
			get
			{
				return _data.ValidEnd;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the country is a member of EC.
		/// </summary>
		/// <value><c>true</c> if the country is a member of EC; otherwise, <c>false</c>.</value>
		public Boolean IsMemberOfEC
		{
			get
			{
				// Any non-zero stored value counts as EC membership, not just 1.
				return _data.IsMemberOfEC != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is city.
		/// </summary>
		/// <value><c>true</c> if this instance is city; otherwise, <c>false</c>.</value>
		public Boolean IsCity
		{
			get
			{
				// Any non-zero stored value counts as a city.
				return _data.IsCity != 0;
			}
		}

		/// <summary>
		/// Gets the id-value of the parent country.
		/// </summary>
		public int IdParentCountry
		{
			get
			{
				// A country with no parent reads as 0, so 0 cannot be told apart from a parent id
				// of 0.
				return _data.IdParentCountry.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Get a vale indicating if the country serves as a standard country.
		/// </summary>
		/// <value>if true it's a standard country</value>
		public bool IsStandardCountry
		{
			get
			{
				// Any non-zero stored value marks a standard country.
				return _data.IsStandardCountry != 0;
			}
		}

		/// <summary>
		/// Gets a vale indicating if the country is used Travel Expenses Module
		/// </summary>
		/// <value>if true its used in travel expences</value>
		public bool IsTravelExpensesOnly
		{
			get
			{
				// Any non-zero stored value marks a country used only for travel expenses.
				return _data.IsTravelExpensesOnly != 0;
			}
		}

		#region variables

		/// <summary>
		/// Holds the <see cref="Tallatix.BusinessComponents.Administration.Objects.CountryQueryEntity"/>  instance that contains the data.
		/// </summary>
		private CountryQueryEntity _data;

		#endregion
	}
}
