/*
 * Returns one value of a booked account's amount for the given amount type. The one-letter mapping
 * picks the Activa, Passiva or GuV column. For an account mapped "AP", a zero in the picked column
 * is replaced by the negated opposite column.
 */
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace EBalanceBusinessLogic
{
    public static class Amounts
    {
        public static decimal? GetAmount(Account account, IEnumerable<GaapElement> gaapElementsHasAccountMapped, AmountType amountType, string mapping)
        {
            decimal? amount = null;

            if (account != null && account.Booked)
            {
                Amount accountingAmount = account.Amounts.FirstOrDefault(a => a.AmountType == amountType);

                if (accountingAmount != null)
                {
                    switch (mapping)
                    {
                        case "A":
                            amount = accountingAmount.Activa;
                            // The swap needs every mapped GAAP element to be on the "A" side. All
                            // returns true for an empty collection, so an account with no mapped
                            // elements also swaps.
                            if (amount == 0 && account.Mapping == "AP" && gaapElementsHasAccountMapped.All(g => g.Mapping == "A"))
                            {
                                amount = -1 * accountingAmount.Passiva;
                            }
                            break;
                        case "P":
                            amount = accountingAmount.Passiva;
                            if (amount == 0 && account.Mapping == "AP" && gaapElementsHasAccountMapped.All(g => g.Mapping == "P"))
                            {
                                amount = -1 * accountingAmount.Activa;
                            }
                            break;
                        case "G":
                            amount = accountingAmount.GuV;
                            break;
                    }
                }
            }
            // Null for a null or unbooked account, a missing amount of this type, or any mapping
            // other than "A", "P" or "G".
            return amount;
        }
    }
}
