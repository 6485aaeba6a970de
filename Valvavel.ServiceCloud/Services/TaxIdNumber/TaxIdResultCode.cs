namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// Result of a tax-id check; the codes from 200 on are the check service's result codes (its number plus 200).
    /// </summary>
    public enum TaxIdResultCode
    {
        None = 0,

        Unknown = 1,

        UnknownError = 2,

        NotSubmitted = 3,

        InvalidUserCredentials = 4,

        RequestNotPossible = 5,

        Valid = 200,

        Success = Valid,

        ValidIdNumber = Valid,

        InvalidRequestTaxIdNumber = 201,

        RequestTaxIdNumberNotRegistered = 202,

        NoValidTaxIdNumberByComConf = 203,

        NoValidTaxIdNumberByDirectMail = 204,

        RequestTaxIdNumberNotPossible = 205,

        AirlinerTaxIdNumberNotValid = 206,

        AirlinerTaxIdNumberNotValidByAuth = 207,

        CallServiceAtDifferentPlace = 208,

        InvalidTaxIdNumberLength = 209,

        InvalidStratTaxIdNumber = 210,

        InvalidTaxIdNumberEx = 211,

        UnsufficientSupplyOfCompanyName = 212,

        NoHceeAccountIsAssigned = 213,

        NotEnoughDataHasBeenSupplied = 214,

        CompanyNameHasBeenDelivered = 215,

        CompanyNameDeliveredByClient = 216,

        AnErrorOfTaxIdCheckServiceOccured = 217,

        PleaseProofThatAllDataHasBeenApprovedByClient = 218,

        PleaseConfirmThatAllDataHasBeenApprovedByClient = 219,

        CompanyNameDeliveredByClientNotOwn = 220
    }
}
