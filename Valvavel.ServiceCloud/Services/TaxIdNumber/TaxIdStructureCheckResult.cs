namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// Result of the structure check of a tax id against its country's patterns.
    /// </summary>
    public enum TaxIdStructureCheckResult
    {
        Ok,

        SuccessfulMatch,

        NotFound,

        Error
    }
}
