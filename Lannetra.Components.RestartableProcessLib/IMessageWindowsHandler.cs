using System;

namespace Lannetra.Components.RestartableProcessLib
{
    /// <summary>
    /// A hidden window through which other processes (an updater, the session) ask a process to
    /// end: WM_CLOSE raises ExitRequest, WM_QUERYENDSESSION raises QueryEndSessionRequest.
    /// </summary>
    public interface IMessageWindowsHandler
    {
        event EventHandler ExitRequest;

        event EventHandler QueryEndSessionRequest;

        IntPtr WindowHandelId { get; }
    }
}
