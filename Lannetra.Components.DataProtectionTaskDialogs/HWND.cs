using System;
using System.Windows.Forms;

namespace Lannetra.Components.DataProtectionTaskDialogs
{
    /// <summary>
    /// A native window handle as the owner of a dialog.
    /// </summary>
    public sealed class HWND : IWin32Window
    {
        public HWND(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
