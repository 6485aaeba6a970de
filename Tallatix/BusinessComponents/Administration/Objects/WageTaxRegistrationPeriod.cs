/*
 * Wage-tax registration interval with fixed values: Monthly 0, Quarterly 1, Yearly 2.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    public enum WageTaxRegistrationPeriod
    {
        Monthly = 0,
        Quarterly = 1,
        Yearly = 2
    }
}
