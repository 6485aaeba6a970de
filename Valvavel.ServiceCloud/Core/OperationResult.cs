namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Outcome of a service's precondition check.
    /// </summary>
    public enum OperationResult
    {
        Failed,
        Succeeded,
        TrialOperating
    }
}
