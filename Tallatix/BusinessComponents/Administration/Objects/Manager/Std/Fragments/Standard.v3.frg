<?xml version="1.0" encoding="utf-8"?>
<!-- Components of the Standard edition for SessionInstance.InitKernel (keys: context name + "." + service type). -->
<fragment>
  <component id="Standard.Tallatix.BusinessComponents.Administration.Objects.IAdministrationManager"
             type="Tallatix.BusinessComponents.Administration.Objects.Manager.Std.AdministrationManagerStd, Library" />
  <component id="Standard.Tallatix.BusinessComponents.Administration.Objects.ICompanyManager"
             type="Tallatix.BusinessComponents.Administration.Objects.Manager.Std.CompanyManagerStd, Library" />
  <component id="Standard.Tallatix.BusinessComponents.Core.Objects.IInformation"
             type="Tallatix.BusinessComponents.Environment.Objects.Std.Information, Library" />
  <component id="CountryCache" type="Tallatix.BusinessComponents.Administration.Objects.CountryInfoCache, Library" lifestyle="singleton" />
  <component id="CurrencyCache" type="Tallatix.BusinessComponents.Administration.Objects.CurrencyCache, Library" lifestyle="singleton" />
</fragment>
