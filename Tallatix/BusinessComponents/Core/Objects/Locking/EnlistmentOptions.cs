/*
 * Enlistment option enumeration whose only value is None.
 */
using System.Transactions;
namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public enum EnlistmentOptions
    {
        None
    }
}
