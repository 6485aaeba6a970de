namespace Tallatix.DataExchange
{
    /// <summary>
    /// This class is just a wrapper for the native Windows handle to a window. It is simply used to enable us to
    /// pass windows handles from an unmanaged environment into a managed environment. The advantage of using this
    /// wrapper class instead of an IntPtr is that it implements the IWin32Window interface. Several helper methods of
    /// .NET need the parent window as an IWin32Window to be able to create owenership information for windows.
    /// </summary>
    public sealed class HWND : System.Windows.Forms.IWin32Window
    {
        // The window handle.
        private System.IntPtr _windowhandle = System.IntPtr.Zero;

        /// <summary>
        /// This is the constructor that should be called by the controller, which wants to export its own native
        /// handle.
        /// </summary>
        /// <param name="windowHandle">The handle of the window to be wrapped.</param>
        public HWND(System.IntPtr windowHandle)
        {
            // The handle is stored as given, without checks, so a zero handle is passed on
            // unchanged.
            this._windowhandle = windowHandle;
        }

        ~HWND()
        {
        }

        // IWin32Window.Handle
        System.IntPtr System.Windows.Forms.IWin32Window.Handle
        {
            // Implemented explicitly, so the handle is only readable through an IWin32Window
            // reference, such as the owner argument of ShowDialog.
            get
            {
                // Keeps this wrapper reachable until the handle has been read.
                System.GC.KeepAlive(this);
                return this._windowhandle;
            }
        }
    }
}
