using System;
using System.ComponentModel;
using System.Linq;
using Tallatix.AtomicDatatypes;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;

namespace Tests
{
    [Collection("StandardSession")]
    public class AdministrationObjectsTests
    {
        private static Company NewCompany(ISessionInstance session, ICompanyManager manager, string name)
        {
            Company company = new Company(session, new DefaultPersister<CompanyEntity>(session.Context), manager);
            company.MarkNew();
            company.Name = name;
            return company;
        }

        [Fact]
        public void CompanyIsSavedWithAddressAndTaxOffice()
        {
            ISessionInstance session = StandardSession.Open();
            ICompanyManager manager = session.GetManager<ICompanyManager>();
            Company company = NewCompany(session, manager, "Muster GmbH");
            company.Address.Street = "Hauptstraße";
            company.Address.City = "Berlin";
            company.TaxInfo.VatTaxNumber = "27/123/45678";
            company.TaxInfo.VatTaxOffice.Name = "Finanzamt Mitte";
            company.Save();

            ICompany loaded = manager.OpenAlternateCompany(company.Id);
            Assert.Equal("Muster GmbH", loaded.Name);
            Assert.Equal("Berlin", loaded.Address.City);
            Assert.Equal("27/123/45678", loaded.TaxInfo.VatTaxNumber);
            Assert.Equal("Finanzamt Mitte", loaded.TaxInfo.VatTaxOffice.Name);
        }

        [Fact]
        public void EmployeesAreAddedToGroup()
        {
            ISessionInstance session = StandardSession.Open();
            ICompanyManager manager = session.GetManager<ICompanyManager>();
            Company company = NewCompany(session, manager, "Gruppen AG");
            company.Save();
            IGroup group = company.GroupList.AddNew();
            group.Name = "Vertrieb";
            company.Save();
            foreach (int employeeId in new[] { 101, 102 })
            {
                IEmployeeGroup member = company.EmployeeGroupList.AddNew();
                member.EmployeeId = employeeId;
                member.GroupId = (int)group.Id;
            }
            company.Save();

            ICompany loaded = manager.OpenAlternateCompany(company.Id);
            Assert.Equal("Vertrieb", loaded.GroupList.Cast<IGroup>().Single().Name);
            Assert.Equal(new[] { 101, 102 }, loaded.EmployeeGroupList.Cast<IEmployeeGroup>().Where(m => m.GroupId == (int)group.Id).Select(m => m.EmployeeId).OrderBy(i => i));
        }

        [Fact]
        public void ShortInfoQueryListsCompanies()
        {
            ISessionInstance session = StandardSession.Open();
            ICompanyManager manager = session.GetManager<ICompanyManager>();
            Company first = NewCompany(session, manager, "Beta KG");
            first.TaxInfo.VatTaxNumber = "11/111/11111";
            first.Save();
            NewCompany(session, manager, "Alpha OHG").Save();

            BindingList<CompanyShortInfo> list = manager.GetCompanyShortInfoList(CompanyShortInfoFilter.AllCompanies | CompanyShortInfoFilter.OnlyFK);

            Assert.Equal(new[] { "Alpha OHG", "Beta KG" }, list.Select(c => c.Name));
            Assert.Equal("11/111/11111", list[1].TaxNumber);
        }

        [Fact]
        public void CurrencyAndCountryCachesLoad()
        {
            ISessionInstance session = StandardSession.Open();
            IAdministrationManager manager = session.GetManager<IAdministrationManager>();
            ICurrency euro = manager.CreateCurrency();
            euro.Name = "Euro";
            euro.ShortName = "EUR";
            manager.SaveCurrency(euro);

            CurrencyCache currencies = (CurrencyCache)session.Kernel["CurrencyCache"];
            CountryInfoCache countries = (CountryInfoCache)session.Kernel["CountryCache"];
            currencies.Clear();
            countries.Clear();
            currencies.Load(manager);
            countries.Load(manager);

            Assert.Same(currencies[euro.Id], manager.GetCurrencyById(euro.Id));
            Assert.Equal("Deutschland", manager.GetCountryNameById(1));
            Assert.Equal(3, countries.Count);
            Assert.Contains(new CurrencyManager(null).CurrencyList, c => c.ThreeLetterCode == "EUR" && c.LexCode == LexCountryCode.Deutschland);
        }
    }
}
