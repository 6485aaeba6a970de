using System;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
    /// <summary>
    /// Contains command names for ui commands in shell and manager.
    /// </summary>
    public class ICommandNames
    {
        /// <summary>Command: Disable View button</summary>
        public const String ViewButton = "ViewButton";

        /// <summary>
        /// Command to call for showing the company selection
        /// </summary>
        public const String CompanySelectionCommand = "ShowCompanySelection";

        /// <summary>
        /// Command to call for showing cost center dialog
        /// </summary>
        public const String CostCenterCommand = "ShowCostCenter";

        /// <summary>
        /// Command to call for showing cost unit dialog
        /// </summary>
        public const String CostUnitCommand = "ShowCostUnit";

        /// <summary>
        /// Command to call for showing the compensation board view
        /// </summary>
        public const String CompensationBoardCommand = "ShowCompensationBoard";

        /// <summary>
        /// Command to call for showing the compensation board overview view
        /// </summary>
        public const String CompensationBoardOverviewCommand = "ShowCompensationBoardOverview";

        /// <summary>
        /// Command to call for showing HealthInsurance from control center
        /// </summary>
        public const String HealthInsuranceCommand = "ShowHealthInsurance";

        /// <summary>
        /// Command to call for showing PensionFunds from control center
        /// </summary>
        public const String PensionFundsCommand = "ShowPensionFunds";

        /// <summary>
        /// Command to call for showing Federal States from control center
        /// </summary>
        public const String FederalStatesCommand = "ShowFederalStates";

        /// <summary>
        /// Command to call for showing Risk Class from control center
        /// </summary>
        public const String RiskClassCommand = "ShowRiskClass";

        /// <summary>
        /// Command to call for showing Vacation Days from control center
        /// </summary>
        public const String HolidaysCommand = "ShowHolidays";

        /// <summary>
        /// Command to call for showing pay types. Because the value is a const, it is compiled into
        /// every referencing assembly. Changing "ShowPayTypes" therefore means rebuilding all of
        /// them; renaming only the field does not.
        /// </summary>
        public const String PayTypesCommand = "ShowPayTypes";

        /// <summary>
        /// Command to call for showing group accident insurance from contral center
        /// </summary>
        public const String GroupAccidentInsuranceCommand = "ShowGroupAccidentInsurance";
    }
}
