namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What the silent precondition check of a service found.
    /// </summary>
    public class ServicePreconditionHandlingResult
    {
        public OperationResult Result { get; set; }

        public UsagePeriod UsagePeriod { get; set; }

        public string Message { get; set; }
    }
}
