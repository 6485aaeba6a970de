/*
 * Dialog contract: InitDialog takes a DateTime, and ShowDialog takes an employee id and a parent
 * handle as int.
 */
using System;

namespace Tallatix.BusinessComponents.Administration.PersManInterals
{
    public interface IEmployeeDialog
    {
        int ShowDialog(int employeeId, int handleParentForm);
        void DisposeOfReferences();
        void InitDialog(DateTime logeBillingDateIfAvailable);
    }
}
