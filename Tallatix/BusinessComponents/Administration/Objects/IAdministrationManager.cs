/*
 * Declares the service for company metadata, countries, cost centres, cost units and currencies.
 * Cost centres, cost units and currencies each get Create, Load, Save and Delete members, while
 * company infos and countries are only loaded. Collections come back either read-only or as
 * modifiable ILists, depending on the member.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Administratives Management (Person Manager, Company Manager, 
    /// Kostenrechnungs-Objekt Manager,  Währungen, ...)
    /// </summary>
    public interface IAdministrationManager : IBusinessObjectManager
    {

        /// <summary>
        /// Returns a ReadOnlyCollection, so callers cannot add or remove entries, unlike the IList
        /// returned by the LoadAll methods below.
        /// </summary>
        ReadOnlyCollection<ICompanyInfo> LoadCompanyInfos();

        ICompanyInfo LoadCompanyInfoByGuid(string guid);
        ReadOnlyCollection<ICountryInfo> LoadCountryInfos();
        ICountryInfo LoadCountryInfoById(int countryId);
        string GetCountryNameById(int countryId);



        ICostCentre CreateCostCentre();

        IList<ICostCentre> LoadAllCostCentres();

        /// <summary>
        /// Load-by-id members take the id as object, while GetCurrencyById and
        /// ActiveCostCentreCollection take int.
        /// </summary>
        ICostCentre LoadCostCentreById(object costCentreId);

        void SaveCostCentre(ICostCentre costCentreToSave);

        void DeleteCostCentre(ICostCentre costCentreToDelete);

        ReadOnlyCollection<ICostCentre> ActiveCostCentreCollection(int currentId, IncludeSpecialEntries entriesToAdd);



        ICostUnit CreateCostUnit();

        ICostUnit LoadCostUnitById(object costUnitId);

        IList<ICostUnit> LoadAllCostUnits();

        void SaveCostUnit(ICostUnit costUnitToSave);

        void DeleteCostUnit(ICostUnit costUnitToDelete);



        ICurrency CreateCurrency();

        ICurrency LoadCurrencyById(object currencyId);

        IList<ICurrency> LoadAllCurrencies();

        ICurrency GetCurrencyById(int currencyId);
        void SaveCurrency(ICurrency currencyToSave);

        void DeleteCurrency(ICurrency currencyToDelete);

    }
}
