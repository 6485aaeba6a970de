namespace Galralia.Internal
{
    /// <summary>
    /// Result of the log-on; the same numbers as the service's I1.LoginStatus, which is cast to it.
    /// </summary>
    enum LoginStatus
    {
        Success = 0,
        WrongPass,
        InvalidToken,
        InvalidUsername,
        UnsupportedClientVersion,
    }
}
