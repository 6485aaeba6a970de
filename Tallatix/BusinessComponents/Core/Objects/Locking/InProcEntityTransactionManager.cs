/*
 * Maps enter, complete and leave onto EntityTransactionScope. Enter constructs a scope without
 * keeping it, so Complete and Leave reach it only through EntityTransactionScope.Current, and
 * Leave does nothing when none is current.
 */
using System.Transactions;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public class InProcEntityTransactionManager : IEntityTransactionManager
    {
        public void Enter()
        {
            new EntityTransactionScope();
        }

        public void Complete()
        {
            EntityTransactionScope.Current.Complete();
        }

        public void Leave()
        {
            if (null != EntityTransactionScope.Current)
            {
                EntityTransactionScope.Current.Dispose();
            }
        }
    }
}
