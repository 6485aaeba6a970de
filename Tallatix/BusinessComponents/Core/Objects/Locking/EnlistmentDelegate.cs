/*
 * Internal callback signature that takes a single untyped state object.
 */
using System.Transactions;
namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    internal delegate void EnlistmentDelegate(object state);
}
