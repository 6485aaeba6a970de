using System.Linq;
using EBalanceBusinessLogic;
using EBalanceData.Model;
using EBalanceData.Repositories;
using Xunit;

namespace Tests
{
    public class EBalanceBusinessLogicTests
    {
        [Fact]
        public void MapsAccountsToPositionsAndSumsThem()
        {
            string folder = EBalanceTestFolder.CreateMappedBalance();
            GaapElementsRepository gaap = GaapElementsRepository.Instance;
            Assert.Equal(8000m, gaap.GetGaapElementById("de-gaap-ci_bs.ass.currAss").Financial);
            Assert.Equal(18000m, gaap.GetGaapElementById("de-gaap-ci_bs.ass").Financial);
            Assert.Equal(18000m, gaap.GetGaapElementById("de-gaap-ci_bs.eqLiab").Financial);
            // The expense has arc weight -1: 9,000 sales less 7,000 material.
            Assert.Equal(2000m, gaap.GetGaapElementById("de-gaap-ci_is.netIncome").Financial);
            Assert.Equal(0m, gaap.GetCheckSummForEBilanz());

            // The mapping is kept in the working folder and summed again on the next start.
            EBalanceTestFolder.Open(folder);
            Mapping.CalculateAllElements();
            Assert.Equal(18000m, GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass").Financial);
            Assert.Equal(new[] { "0200" }, MappingElementsRepository.Instance
                .GetAccountsMappedToGaapElement(GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass.fixAss")).Select(a => a.Id));
        }

        [Fact]
        public void MapsAccountListByStandardMappingOfItsChart()
        {
            EBalanceTestFolder.CreateCompanyWithAccounts("0200", "Technische Anlagen", "A", 700, "1200", "Bank", "A", 300,
                "0800", "Gezeichnetes Kapital", "P", 1000, "9999", "Unbekannt", "A", 50);
            MappingElementsRepository.Instance.ResetToStandardMapping();
            Mapping.CalculateAllElements();

            Assert.Equal(1000m, GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass").Financial);
            Assert.Equal(1000m, GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.eqLiab").Financial);
            // An account the chart's standard mapping doesn't know stays unmapped.
            Assert.False(AccountsRepository.Instance.GetAccount("9999").Mapped);
            Assert.True(AccountsRepository.Instance.GetAccount("0200").Mapped);
        }

        [Fact]
        public void RejectsAssetAccountOnLiabilityPosition()
        {
            EBalanceTestFolder.CreateMappedBalance();
            var element = new MappingElement { GaapElement = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.eqLiab.liab") };
            element.Accounts.Add(AccountsRepository.Instance.GetAccount("1200"));
            Assert.NotEmpty(Mapping.ValidateMapping(new[] { element }));
        }

        [Fact]
        public void RulesFollowCompanyDataAndReportMessages()
        {
            EBalanceTestFolder.CreateMappedBalance();
            GcdElementsRepository gcd = GcdElementsRepository.Instance;
            GcdRepositoryObserver.Start(gcd);
            GcdElement closingDate = gcd.GetGcdElement("de-gcd_genInfo.report.period.balSheetClosingDate");

            // The balance sheet date follows the statement type: fiscal year begin for an opening balance.
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.report.id.statementType", "de-gcd_genInfo.report.id.statementType.statementType.EB");
            Assert.Equal("01.01.2018", closingDate.Value);
            Assert.True(closingDate.ReadOnly);

            // Changing the legal form of a company whose accounts are mapped is warned about (the page sends a copy).
            GcdElement legalStatus = gcd.GetCloneOf(gcd.GetGcdElement("de-gcd_genInfo.company.id.legalStatus").Key);
            legalStatus.Value = "de-gcd_genInfo.company.id.legalStatus.legalStatus.KG";
            Assert.Equal(EBalanceData.Resources.Resource.Validate_Legal_Form_Changing, GcdRepositoryObserver.CanValueChange(legalStatus));

            // A mandatory field left empty is listed with its message.
            EBalanceTestFolder.SetGcd("de-gcd_genInfo.company.id.name", "");
            GcdElement missing = Assert.Single(gcd.ValidateMustFields(), e => e.Id == "de-gcd_genInfo.company.id.name");
            Assert.Contains("Name des Unternehmens", missing.ErrorMessage);
        }
    }
}
