namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// Result of the structure check of a tax id against its country's patterns; a match is Ok.
    /// </summary>
    public enum TaxIdStructureCheckResult
    {
        Ok,

        SuccessfulMatch = Ok,

        NotFound,

        Error
    }
}
