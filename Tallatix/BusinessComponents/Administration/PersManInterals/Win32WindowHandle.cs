/*
 * Wraps a raw window handle as an IWin32Window, so WinForms calls that expect an owner window can
 * accept it; the handle is fixed at construction.
 */
using System;
using System.Windows.Forms;

namespace Tallatix.BusinessComponents.Administration.PersManInterals
{
    public class Win32WindowHandle : IWin32Window
    {
        private readonly System.IntPtr _handle;

        public Win32WindowHandle(System.IntPtr handle)
        {
            _handle = handle;
        }

        public System.IntPtr Handle
        {
            get { return _handle; }
        }
    }
}
