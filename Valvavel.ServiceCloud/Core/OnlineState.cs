using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Network and platform state; the host's context help reports it as an integer (see Environment.IsOnline).
    /// </summary>
    public enum OnlineState
    {
        Undefined = 0,
        NotChecked = 1,
        Detecting = 2,
        Offline = 3,
        Online = 4,
        TallatixPlatformOffline = 5,
        NotLoggedIn = 6,
        Loggedin = 7,
        Unknown = 8
    }
}
