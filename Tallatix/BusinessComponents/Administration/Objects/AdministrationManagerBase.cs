using Tallatix.BusinessComponents.Administration;
using Tallatix.BusinessComponents.Core.Objects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	/// <summary>
	/// Shared loading and saving logic for companies, countries, cost centres, cost units and
	/// currencies; each load opens its own EntityContextScope on the manager's Context.
	/// </summary>
	public abstract class AdministrationManagerBase : BusinessObjectManagerBase, IAdministrationManager
	{
		/// <summary>
		/// Built lazily on first use and never cleared, so a currency renamed after its first
		/// lookup keeps returning the old name from this manager.
		/// </summary>
		private Dictionary<int, string> _currencyNameById;

		#region CompanyInfo

		#region Methods

		#region public virtual ReadOnlyCollection<ICompanyInfo> LoadCompanyInfos()
		public virtual ReadOnlyCollection<ICompanyInfo> LoadCompanyInfos()
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				IList<CompanyInfoQueryEntity> companyInfoEntities = CompanyInfoQueryEntity.LoadEntitiesDefault();
				IList<ICompanyInfo> companyInfos = new List<ICompanyInfo>();

				foreach ( CompanyInfoQueryEntity companyInfoEntity in companyInfoEntities )
				{
					CompanyInfo companyInfo = new CompanyInfo( Instance, companyInfoEntity );
					companyInfos.Add( companyInfo );
				}

				ReadOnlyCollection<ICompanyInfo> companyInfoCollection = new ReadOnlyCollection<ICompanyInfo>( companyInfos );
				return companyInfoCollection;
			}
		}
		#endregion

		#region public virtual  ICompanyInfo LoadCompanyInfoByGuid(string guid)
		public virtual ICompanyInfo LoadCompanyInfoByGuid( string guid )
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				CompanyInfoQueryEntity companyInfoEntity = CompanyInfoQueryEntity.LoadEntityByGuid( guid );
				CompanyInfo companyInfo = new CompanyInfo( Instance, companyInfoEntity );
				return companyInfo;
			}
		}
		#endregion

		#endregion

		#endregion

		#region CountryInfo

		#region Methods

		#region public virtual ReadOnlyCollection<ICountryInfo> LoadCountryInfos()
		public virtual ReadOnlyCollection<ICountryInfo> LoadCountryInfos()
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				// One persister is reused for every country in the loop, with only its QueryEntity
				// swapped; each CountryInfo is built while the persister holds that country's
				// entity.
				using ( Persister persister = new Persister() )
				{
					IList<CountryQueryEntity> countryInfoEntities = CountryQueryEntity.LoadEntitiesDefault();
					IList<ICountryInfo> countryInfos = new List<ICountryInfo>();

					foreach ( CountryQueryEntity countryInfoEntity in countryInfoEntities )
					{
						persister.QueryEntity = countryInfoEntity;
						CountryInfo companyInfo = new CountryInfo( Instance, persister );
						countryInfos.Add( companyInfo );
					}

					ReadOnlyCollection<ICountryInfo> companyInfoCollection = new ReadOnlyCollection<ICountryInfo>( countryInfos );
					return companyInfoCollection;
				}
			}
		}
		#endregion

		#region public virtual ICountryInfo  LoadCountryInfoById(int countryId)
		public virtual ICountryInfo LoadCountryInfoById( int countryId )
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				QueryEntityAccessor<CountryQueryEntity> accessor = new QueryEntityAccessor<CountryQueryEntity>();
				SqlParameterCollection parameter = new SqlParameterCollection();
				parameter.Add( new SqlParameter( CountryQueryEntity.Parameters.Id, countryId ) );

				// LoadEntity takes the id as a SqlParameter rather than building it into the query
				// text.
				CountryQueryEntity countryInfoEntity = accessor.LoadEntity( parameter, CountryQueryEntity.Selects.CountryById );
				using ( Persister persister = new Persister() )
				{
					persister.QueryEntity = countryInfoEntity;
					CountryInfo countryInfo = new CountryInfo( Instance, persister );
					return countryInfo;
				}
			}
		}
		#endregion

		#region public virtual string GetCountryNameById(int countryId)
		/// <summary>
		/// If the requested country is already loaded by the country cache then 
		/// the name is loaded by the cache instance. Otherwise full CountryInfo
		/// object is created and the name is extracted and returned.
		/// </summary>
		/// <param name="countryId">The id of the country to request.</param>
		/// <returns>The name of the country with given country id.</returns>
		public virtual string GetCountryNameById( int countryId )
		{
			CountryInfoCache cache = null;
			// The cache is optional; without a registered CountryCache component every call goes
			// to the database.
			if ( Instance.Kernel.HasComponent( "CountryCache" ) )
			{
				cache = (CountryInfoCache)Instance.Kernel[ "CountryCache" ];
			}

			ICountryInfo countryInfo;
			if ( cache != null && cache.TryGetValue( countryId, out countryInfo ) )
			{
				return countryInfo.Name;
			}

			// Reached on a cache miss or when no cache exists; the full CountryInfo is loaded only
			// to read its name.
			countryInfo = LoadCountryInfoById( countryId );
			return countryInfo.Name;
		}
		#endregion

		#endregion

		#endregion

		#region CostCentre

		#region Methods

		#region public virtual ICostCentre CreateCostCentre()
		public virtual ICostCentre CreateCostCentre()
		{
			// Init runs on a new object as well as on a loaded one, so both leave the manager in
			// the same prepared state.
			CostCentre CostCentre = CreateBusinessObject<CostCentre, CostCentreEntity>();
			CostCentre.Init();

			return CostCentre;
		}
		#endregion
		#region public virtual IList<ICostCentre> LoadAllCostCentres()
		public virtual IList<ICostCentre> LoadAllCostCentres()
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				EntityAccessor<CostCentreEntity> accessor = new EntityAccessor<CostCentreEntity>();

				IList<CostCentreEntity> centreEntities = accessor.LoadEntities();
				IList<ICostCentre> centres = new List<ICostCentre>();

				foreach ( CostCentreEntity centreEntity in centreEntities )
				{
					CostCentre CostCentre = CreateObject<CostCentre, CostCentreEntity>( centreEntity );
					centres.Add( CostCentre );
				}

				return centres;
			}
		}
		#endregion
		#region public virtual ICostCentre LoadCostCentreById(object CostCentreId)
		public virtual ICostCentre LoadCostCentreById( object costCentreId )
		{
			CostCentre CostCentre = LoadBusinessObject<CostCentre, CostCentreEntity>( costCentreId );
			// LoadBusinessObject can return null for an unknown id; Init is skipped then and null
			// is returned to the caller.
			if ( CostCentre != null )
			{
				CostCentre.Init();
			}

			return CostCentre;
		}
		#endregion

		#region public virtual void SaveCostCentre(ICostCentre CostCentreToSave)
		public virtual void SaveCostCentre( ICostCentre costCentreToSave )
		{
			costCentreToSave.Save();
		}
		#endregion
		#region public virtual void DeleteCostCentre(ICostCentre CostCentreToDelete)
		public virtual void DeleteCostCentre( ICostCentre costCentreToDelete )
		{
			costCentreToDelete.Delete();
		}
		#endregion
		#region public virtual ReadOnlyCollection<ICostCentre> ActiveCostCentreCollection(int currentId, IncludeSpecialEntries entriesToAdd)
		public virtual ReadOnlyCollection<ICostCentre> ActiveCostCentreCollection( int currentId, IncludeSpecialEntries entriesToAdd )
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				List<ICostCentre> list = new List<ICostCentre>();

				EntityAccessor<CostCentreEntity> accessor = new EntityAccessor<CostCentreEntity>();

				// get all active cost centres
				EntityQuery query = new EntityQuery();

				// Active is compared with 1, so only rows flagged exactly 1 count as active.
				query.WherePhrase.Terms.AddCompare( CostCentreEntity.Fields.Active, CompareOperator.Equal, 1 );

				IList<CostCentreEntity> costCentreEntitiesList = accessor.LoadEntities( query );

				// convert the entities to business objects, the current one first
				foreach ( CostCentreEntity centreEntity in costCentreEntitiesList )
				{
					CostCentre CostCentre = CreateObject<CostCentre, CostCentreEntity>( centreEntity );

					// The entry matching currentId is moved to the front; other entries keep the
					// order the query returned. If currentId is inactive or unknown, nothing is
					// moved.
					if ( currentId == CostCentre.Id )
					{
						list.Insert( 0, CostCentre );
					}
					else
					{
						list.Add( CostCentre );
					}
				}

				return new ReadOnlyCollection<ICostCentre>( list );
			}
		}
		#endregion

		#endregion

		#endregion

		#region CostUnit

		#region Methods

		#region public virtual ICostUnit CreateCostUnit()
		public virtual ICostUnit CreateCostUnit()
		{
			CostUnit costUnit = CreateBusinessObject<CostUnit, CostUnitEntity>();
			costUnit.Init();

			return costUnit;
		}
		#endregion

		#region public virtual ICostUnit LoadCostUnitById(object costUnitId)
		public virtual ICostUnit LoadCostUnitById( object costUnitId )
		{
			CostUnit costUnit = LoadBusinessObject<CostUnit, CostUnitEntity>( costUnitId );
			if ( costUnit != null )
			{
				costUnit.Init();
			}

			return costUnit;
		}
		#endregion
		#region public virtual IList<ICostUnit> LoadAllCostUnits()
		public virtual IList<ICostUnit> LoadAllCostUnits()
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				EntityAccessor<CostUnitEntity> accessor = new EntityAccessor<CostUnitEntity>();

				IList<CostUnitEntity> unitEntities = accessor.LoadEntities();
				IList<ICostUnit> units = new List<ICostUnit>();

				foreach ( CostUnitEntity unitEntity in unitEntities )
				{
					CostUnit costUnit = CreateObject<CostUnit, CostUnitEntity>( unitEntity );
					units.Add( costUnit );
				}

				return units;
			}
		}
		#endregion
		#region public virtual void SaveCostUnit(ICostUnit costUnitToSave)
		public virtual void SaveCostUnit( ICostUnit costUnitToSave )
		{
			costUnitToSave.Save();
		}
		#endregion
		#region public virtual void DeleteCostUnit(ICostUnit costUnitToDelete)
		public virtual void DeleteCostUnit( ICostUnit costUnitToDelete )
		{
			costUnitToDelete.Delete();
		}
		#endregion

		#endregion

		#endregion

		#region Currency

		#region Methods

		#region public virtual ICurrency CreateCurrency()
		public virtual ICurrency CreateCurrency()
		{
			Currency Currency = CreateBusinessObject<Currency, CurrencyEntity>();
			Currency.Init();

			return Currency;
		}
		#endregion
		#region public virtual ICurrency LoadCurrencyById(object currencyId)
		public virtual ICurrency LoadCurrencyById( object currencyId )
		{
			Currency Currency = LoadBusinessObject<Currency, CurrencyEntity>( currencyId );
			if ( Currency != null )
			{
				Currency.Init();
			}

			return Currency;
		}
		#endregion
		#region public virtual IList<ICurrency> LoadAllCurrencies()
		public virtual IList<ICurrency> LoadAllCurrencies()
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				EntityAccessor<CurrencyEntity> accessor = new EntityAccessor<CurrencyEntity>();

				IList<CurrencyEntity> centreEntities = accessor.LoadEntities();
				IList<ICurrency> centres = new List<ICurrency>();

				foreach ( CurrencyEntity centreEntity in centreEntities )
				{
					Currency Currency = CreateObject<Currency, CurrencyEntity>( centreEntity );
					centres.Add( Currency );
				}

				return centres;
			}
		}
		#endregion
		#region public virtual ICurrency GetCurrencyById(int currencyId)
		/// <summary>
		/// first checks the cache (if existing) if there is already a currency object containing the wanted info.
		/// If the cache does not exist or if the cache does not contain an appropriate currency, 
		/// a new currency object is loaded and retuned  
		/// </summary>
		/// <param name="currencyId"></param>
		/// <returns></returns>
		public virtual ICurrency GetCurrencyById( int currencyId )
		{
			//
			// first check the cache if there is already a currency object 
			// containing the wanted info
			//
			CurrencyCache cache = null;
			if ( Instance.Kernel.HasComponent( "CurrencyCache" ) )
			{
				cache = (CurrencyCache)Instance.Kernel[ "CurrencyCache" ];
			}
			ICurrency currency;
			// On a cache hit the cached instance itself is returned, so changes the caller makes
			// to it are seen by other readers of the cache.
			if ( cache != null && cache.TryGetValue( currencyId, out currency ) )
			{
				return currency;
			}

			//
			// if the cache does not exist or if the cache does 
			// not contain an appropriate currency, load the currency
			//
			currency = LoadCurrencyById( currencyId );

			return currency;
		}
		#endregion
		#region public virtual void SaveCurrency(ICurrency currencyToSave)
		public virtual void SaveCurrency( ICurrency currencyToSave )
		{
			currencyToSave.Save();
		}
		#endregion
		#region public virtual void DeleteCurrency(ICurrency currencyToDelete)
		public virtual void DeleteCurrency( ICurrency currencyToDelete )
		{
			currencyToDelete.Delete();
		}
		#endregion

		#region public string GetCurrencyNameById(int currencyId)
		public string GetCurrencyNameById( int currencyId )
		{
			// The dictionary is separate from the CurrencyCache component and is filled only by
			// this method.
			if ( _currencyNameById == null )
			{
				_currencyNameById = new Dictionary<int, string>();
			}

			string currencyName;
			if ( _currencyNameById.TryGetValue( currencyId, out currencyName ) )
			{
				return currencyName;
			}

			ICurrency currency = LoadCurrencyById( currencyId );
			// Only found names are stored here; each miss loads the currency once, and later calls
			// for the same id answer from the dictionary.
			_currencyNameById[ currencyId ] = currency.Name;
			return currency.Name;
		}
		#endregion

		#endregion

		#endregion

		#region Some checking (like IsCostCenterNameUnique)

		#region public virtual bool IsCostCentreNameUnique(CostCentre costCentre)
		/// <summary>
		/// checks if the given cost centre has an unique name
		/// </summary>
		/// <param name="costCentre">the cost centre to check</param>
		/// <returns>true if the name is unique or the name is not unique but belongs to the given cost centre</returns>
		public virtual bool IsCostCentreNameUnique( CostCentre costCentre )
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				EntityAccessor<CostCentreEntity> accessor = new EntityAccessor<CostCentreEntity>();
				EntityQuery query = new EntityQuery();

				// Equality is decided by the query's Equal compare, so case and trailing-space
				// handling follow the database collation.
				query.WherePhrase.Terms.AddCompare( CostCentreEntity.Fields.Name, CompareOperator.Equal, costCentre.Name );
				IList<CostCentreEntity> costCentreEntities = accessor.LoadEntities( query );

				// if the query didn't find anything there it is unique
				if ( costCentreEntities == null || costCentreEntities.Count == 0 )
				{
					return true;
				}

				// Exactly one match passes only when its Id equals the given cost centre's Id, so
				// renaming an existing centre to its own name is allowed. An unsaved centre whose
				// Id does not match any row gets false.
				if ( costCentreEntities.Count == 1 )
				{
					// if unique the entities and the given costCentre should have got the same Id
					// which identifies a specific costCentre
					if ( costCentreEntities[ 0 ].Id == costCentre.Id )
					{
						return true;
					}

					// if the check found an entry with a different Id then
					// the given cost centre is not unique
					return false;
				}

				// if more objects were found then there is an error because no
				// more cost centres with the same name can exist
				return false;
			}
		}
		#endregion

		#region public virtual bool IsCostCentreShortNameUnique(CostCentre costCentre)
		/// <summary>
		/// checks if the given cost centre has an unique short name
		/// </summary>
		/// <param name="costCentre">the cost centre to check</param>
		/// <returns>true if the name is unique or the name is not unique but belongs to the given cost centre</returns>
		public virtual bool IsCostCentreShortNameUnique( CostCentre costCentre )
		{
			using ( EntityContextScope scope = new EntityContextScope( Context ) )
			{
				EntityAccessor<CostCentreEntity> accessor = new EntityAccessor<CostCentreEntity>();
				EntityQuery query = new EntityQuery();

				// Same rule as the name check: one match with the same Id counts as unique, and
				// two or more matches always return false.
				query.WherePhrase.Terms.AddCompare( CostCentreEntity.Fields.ShortName, CompareOperator.Equal, costCentre.ShortName );
				IList<CostCentreEntity> costCentreEntities = accessor.LoadEntities( query );

				// if the query didn't find anything there it is unique
				if ( costCentreEntities == null || costCentreEntities.Count == 0 )
				{
					return true;
				}

				if ( costCentreEntities.Count == 1 )
				{
					// if unique the entities and the given costCentre should have got the same Id
					// which identifies a specific costCentre
					if ( costCentreEntities[ 0 ].Id == costCentre.Id )
					{
						return true;
					}

					// if the check found an entry with a different Id then
					// the given cost centre is not unique
					return false;
				}

				// if more objects were found then there is an error because no
				// more cost centres with the same short name can exist
				return false;
			}
		}
		#endregion

		#endregion
	}
}
