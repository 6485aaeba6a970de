using System;
using System.Windows.Forms;
using Tallatix.InternetUpdate.BL;

namespace Tallatix.InternetUpdate.Core
{
    /// <summary>
    /// The context of an operation: with a window the user started it (manual), without one it runs by itself.
    /// </summary>
    public class ContextMode : IContextMode
    {
        public ContextMode(IWin32Window window)
        {
            Window = window;
        }

        public bool ManualMode
        {
            get { return Window != null; }
        }

        public IntPtr IntHandle
        {
            get { return Window != null ? Window.Handle : IntPtr.Zero; }
        }

        public IWin32Window Window { get; private set; }
    }
}
