using System;

namespace Lannetra.Components.OfficeExport.Word
{
    ///<summary>
    /// Creates a wrapper that implements IWin32Window around an unmanaged window handle (HWND)
    ///</summary>
    internal class WindowWrapper :
      System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// The handle is stored as given and never checked, so a zero handle is kept as is.
        /// </summary>
        public WindowWrapper(IntPtr wndHandle)
        {
            _hwnd = wndHandle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        private readonly IntPtr _hwnd;
    }
}
