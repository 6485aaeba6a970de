/*
 * Installs a Windows mouse hook (WH_MOUSE) on the calling thread only and turns wheel messages
 * into a MouseWheel event carrying the wheel data and the cursor position packed into one value.
 * SetHook and Unhook do nothing when the hook is already in the wanted state, because both check
 * _hookId first. A handler that returns true swallows the message; otherwise the message goes on
 * down the hook chain. Keeping the callback delegate in _proc keeps it alive for as long as native
 * code holds a pointer to it.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class MouseHook
    {
        #region Structs

        private struct POINT
        {
            public int x;
            public int y;
        }

        struct MOUSEHOOKSTRUCT
        {
            public POINT pt;
            public IntPtr hwnd;
            public uint wHitTestCode;
            public IntPtr dwExtraInfo;
        };

        /// <summary>
        /// Native layout for the extended hook data: the base struct followed by mouseData, which
        /// is passed on unchanged as the event's first argument.
        /// </summary>
        struct MOUSEHOOKSTRUCTEX
        {
            public MOUSEHOOKSTRUCT MOUSEHOOKSTRUCT;
            public IntPtr mouseData;
        }

        #endregion

        #region Enums

        public enum MouseMessages
        {
            WM_LBUTTONDOWN = 0x0201,
            WM_LBUTTONUP = 0x0202,
            WM_MOUSEMOVE = 0x0200,
            WM_MOUSEWHEEL = 0x020A,
            WM_RBUTTONDOWN = 0x0204,
            WM_RBUTTONUP = 0x0205
        }

        #endregion

        #region Public Event

        public delegate bool MouseWheelDelegate(IntPtr wParam, IntPtr lParam);
        public event MouseWheelDelegate MouseWheel = null;

        #endregion

        #region Private Variables

        const int WH_MOUSE = 7;

        readonly NativeMethods.HookProc _proc;
        IntPtr _hookId = IntPtr.Zero;

        #endregion

        #region Constructor & Destructor

        public MouseHook()
        {
            _proc = HookCallback;
        }

        #endregion

        #region Public Methodes

        public void SetHook()
        {
            if (_hookId == IntPtr.Zero)
            {
                // A zero module handle plus the current thread id limits the hook to mouse
                // messages for this thread's windows.
                _hookId = NativeMethods.SetWindowsHookEx(WH_MOUSE, _proc, IntPtr.Zero, (uint)NativeMethods.GetCurrentThreadId());
            }
        }

        public void Unhook()
        {
            if (_hookId != IntPtr.Zero)
            {
                NativeMethods.UnhookWindowsHookEx(_hookId);
                _hookId = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Splits a packed value into its low 16 bits as x and its upper bits as y; 0x00640032
        /// gives x=50, y=100, which reverses PointToParam for non-negative coordinates.
        /// </summary>
        public static void ParamToPoint(IntPtr lParam, out int x, out int y)
        {
           var tmp = lParam.ToInt32();
           
            x = tmp & 0xFFFF;
            y = tmp >> 16;
        }

        #endregion

        #region Private Methods

        private static IntPtr PointToParam(int x, int y)
        {
            // Puts y in the high word and x in the low word; (50, 100) becomes 0x00640032.
            return new IntPtr((y << 16) + x);
        }

        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // if we have a mouse message and the physical mouse wheel moved...
            if (nCode >= 0 && (int)wParam == (int)MouseMessages.WM_MOUSEWHEEL)
            {
                // extract event data
                MOUSEHOOKSTRUCTEX msEx = (MOUSEHOOKSTRUCTEX)Marshal.PtrToStructure(lParam, typeof(MOUSEHOOKSTRUCTEX));

                // The native code only says a wheel message happened, so the wheel details come
                // from the hook struct.
                IntPtr parameters = msEx.mouseData;

                // mouse coordinates in lParam
                IntPtr position = PointToParam(msEx.MOUSEHOOKSTRUCT.pt.x, msEx.MOUSEHOOKSTRUCT.pt.y);

                // fire event to whoever is listening
                if (MouseWheel != null && MouseWheel(parameters, position))
                    return new IntPtr(1);
            }

            // A negative nCode, any message other than the wheel, or a wheel event left unhandled
            // continues to the next hook.
            return NativeMethods.CallNextHookEx(_hookId, nCode, wParam, lParam);
        }

        #endregion
    }
}
