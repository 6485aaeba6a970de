/*
 * Declares the two-phase commit callbacks using System.Transactions enlistment types: prepare
 * first, then commit, rollback, or in-doubt when the outcome is unknown.
 */
using System.Data.SqlClient;
using System.Transactions;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public interface IEnlistmentNotification
    {
        void Commit(Enlistment enlistment);

        void InDoubt(Enlistment enlistment);

        void Prepare(PreparingEnlistment preparingEnlistment);

        void Rollback(Enlistment enlistment);
    }
}
