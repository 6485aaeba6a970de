/*
 * Builds shareholder records from GCD elements and groups them for equity reporting. Each
 * element's descendant nodes supply the name, key and group, and the equity accounts repository
 * supplies the year-end sum. GetShareholders returns unlimited partners and then limited partners,
 * and each non-empty group is preceded by a synthetic total row flagged IsSum. GetTotalEquity adds
 * up the closing balances of both partner groups. Shareholders in any other group appear in
 * neither result.
 */
using System.Collections.Generic;
using System.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceData.DataTransferObject
{
    public class DtoShareholders
    {
        public decimal? GetTotalEquity(GcdElementsRepository gcdRepository)
        {
            IEnumerable<GcdElement> shareholdersElements = GetShareholdersElementsFromReposiotry(gcdRepository);
            // Partners without a balance are dropped here, so an empty list means no partner has a
            // balance at all. Example: limited 100 and null plus unlimited 50 gives 150.
            IList<Shareholder> shareholders = CreateShareholdersFromGcdShareholders(shareholdersElements)
                .Where(s =>
                    (s.ShareholderType == ShareholderGroup.LimitedPartner ||
                     s.ShareholderType == ShareholderGroup.UnlimitedPartner) && s.ClosingBalance.HasValue).ToList();
            // Without this check, Sum over an empty nullable sequence would give 0 instead of
            // null, hiding the difference between no data and a zero total.
            if (!shareholders.Any())
            {
                return null;
            }

            return shareholders.Sum(s => s.ClosingBalance);
        }


        public IEnumerable<Shareholder> GetShareholders(GcdElementsRepository gcdRepository)
        {
            var result = new List<Shareholder>();
            IEnumerable<GcdElement> shareholdersElements = GetShareholdersElementsFromReposiotry(gcdRepository);
            IList<Shareholder> completeShareholdersList = CreateShareholdersFromGcdShareholders(shareholdersElements);

            // Unlimited partners are added before limited ones, which fixes the output order; each
            // block already carries its own total row.
            IEnumerable<Shareholder> unlimited = GetShareholdersByType(completeShareholdersList,
                ShareholderGroup.UnlimitedPartner);
            IEnumerable<Shareholder> limited =
                GetShareholdersByType(completeShareholdersList, ShareholderGroup.LimitedPartner);
            result.AddRange(unlimited);
            result.AddRange(limited);

            return result;
        }

        private IEnumerable<GcdElement> GetShareholdersElementsFromReposiotry(GcdElementsRepository gcdRepository)
        {
            return
                gcdRepository.GetGcdElements(
                    "de-gcd_genInfo.company.id.shareholder", "");
        }

        private IList<Shareholder> CreateShareholdersFromGcdShareholders(IEnumerable<GcdElement> shareholdersElements)
        {
            IList<Shareholder> result = new List<Shareholder>();

            foreach (GcdElement element in shareholdersElements)
            {
                Shareholder shareholder = CreateShareholderFromGcdShareholder(element);
                result.Add(shareholder);
            }

            return result;
        }

        /// <summary>
        /// A null element gives a Shareholder with default fields and skips the equity lookup. Each
        /// field is set only when its node exists, taking the first matching descendant.
        /// </summary>
        public Shareholder CreateShareholderFromGcdShareholder(GcdElement shareholdersElement)
        {
            var shareholder = new Shareholder();

            if (shareholdersElement != null)
            {
                shareholder.Occurrence = shareholdersElement.Occurrence;

                BaseTreeNode nameNode =
                 shareholdersElement.Descendants().FirstOrDefault(
                        e => e.Id == "de-gcd_genInfo.company.id.shareholder.name");
                if (nameNode != null)
                {
                    shareholder.Name = (string) nameNode.Value;
                }

                BaseTreeNode keyNode =
                    shareholdersElement.Descendants().FirstOrDefault(
                        e => e.Id == "de-gcd_genInfo.company.id.shareholder.id");
                if (keyNode != null)
                {
                    shareholder.Key = (string) keyNode.Value;
                }
             
                BaseTreeNode groupNode =
                    shareholdersElement.Descendants().FirstOrDefault(
                        e => e.Id == "de-gcd_genInfo.company.id.shareholder.group");
                if (groupNode != null)
                {
                    // The stored group string is turned into a ShareholderGroup by EnumHelper;
                    // without a group node the type keeps its default.
                    shareholder.ShareholderType = (ShareholderGroup)EnumHelper.GetEnumFromId<ShareholderGroup>((string) groupNode.Value);
                }

                  // Runs after name, key and group are filled, because the populated shareholder
                  // is what the repository receives; a null result leaves ClosingBalance null.
                  EquityAccount sumAccount = EquityAccountsRepository.Instance.GetEquityAccounts(shareholder);
                shareholder.ClosingBalance = sumAccount?.SumYearEnd;
            }

            return shareholder;
        }

        private Shareholder CreateTotalShareholder(IEnumerable<Shareholder> shareholders, ShareholderGroup shareholderType)
        {
            IList<Shareholder> filteredList =
                shareholders.Where(s => s.ShareholderType == shareholderType).ToList();
            var totalForType = new Shareholder();
            totalForType.IsSum = true;
            totalForType.Name = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Resource.Summe_eigenkapitalkonten, shareholderType.GetDescription());
            // Null when no member has a balance; otherwise Sum skips the null entries. Example:
            // 100, null and 20 give 120, while all null gives null rather than 0.
            totalForType.ClosingBalance = !filteredList.Any(s => s.ClosingBalance.HasValue)
                ? (decimal?)null
                : filteredList.Sum(s => s.ClosingBalance);

            return totalForType;
        }



        private IEnumerable<Shareholder> GetShareholdersByType(IList<Shareholder> shareholders,
            ShareholderGroup shareholderType)
        {
            var result = new List<Shareholder>();
            // A group with no members produces no total row and no entries.
            if (shareholders.Any(s => s.ShareholderType == shareholderType))
            {
                Shareholder totalForType = CreateTotalShareholder(shareholders, shareholderType);
                result.Add(totalForType);
                // Members follow their total row in the order of the input list.
                result.AddRange(shareholders.Where(s => s.ShareholderType == shareholderType));
            }

            return result;
        }

    }
}
