/*
 * Follows the same enter, complete and leave pattern, but Enter constructs an EntityVolatileScope.
 * Complete and Leave still act on EntityTransactionScope.Current, and Leave skips disposal when no
 * scope is current.
 */
using System.Transactions;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public class InProcEntityVolatileManager : IEntityTransactionManager
    {
        public void Enter()
        {
            new EntityVolatileScope();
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
