namespace Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog
{
    /// <summary>
    /// What the message dialog of a service's precondition check shows.
    /// </summary>
    public enum MessageType
    {
        RequestServiceInfo,
        ServiceInfoReceived,
        BusinessPlatformConnectionFailed,
        ComputerOfflineFailed
    }
}
