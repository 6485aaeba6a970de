namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Sending status of a tax case (no member is named by the callers).
    /// </summary>
    public enum ElsterSendingStatus
    {
    }
}
