/*
 * Company state codes with fixed integers; Normal, zero, is the default.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    public enum CompanyStatus
    {
        Normal = 0,
        InBackupProcess = 1,
        Defective = 2
    }
}
