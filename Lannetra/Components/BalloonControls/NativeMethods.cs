using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.BalloonControls {
    /// <summary>
    /// Win32 calls from user32 used by the password box.
    /// </summary>
    internal static class NativeMethods {

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);


        [DllImport("user32.dll")]
        public static extern int GetDlgCtrlID(IntPtr hwndCtl);


        /// <summary>
        /// True while the window procedure handles a message sent from another thread or program.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool InSendMessage();
    

        /// <summary>
        /// Takes the target window as an int, so handles are cast down before the call.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern IntPtr SendMessage(int hWnd, int Msg, int wParam, IntPtr lParam);
    }
}
