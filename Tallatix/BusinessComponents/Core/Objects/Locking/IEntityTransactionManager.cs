/*
 * Transaction scope contract with Enter, Complete and Leave steps.
 */
namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public interface IEntityTransactionManager
    {
        void Enter();
        void Complete();
        void Leave();
    }
}
