using System;
using System.Windows.Forms;

namespace Lannetra.Components.RestartableProcessLib
{
    public static class MessageWindowFactory
    {
        /// <summary>
        /// Creates the hidden message window with this title, by which other processes find it.
        /// </summary>
        public static IMessageWindowsHandler GetMessageWindowsHandlerInstance(string windowName)
        {
            return new MessageWindowsHandler(windowName);
        }

        private sealed class MessageWindowsHandler : NativeWindow, IMessageWindowsHandler
        {
            private const int WM_CLOSE = 0x0010;
            private const int WM_QUERYENDSESSION = 0x0011;

            internal MessageWindowsHandler(string windowName)
            {
                CreateHandle(new CreateParams { Caption = windowName });
            }

            public event EventHandler ExitRequest;

            public event EventHandler QueryEndSessionRequest;

            public IntPtr WindowHandelId
            {
                get { return Handle; }
            }

            protected override void WndProc(ref Message m)
            {
                EventHandler handler = m.Msg == WM_CLOSE ? ExitRequest : m.Msg == WM_QUERYENDSESSION ? QueryEndSessionRequest : null;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                    return;
                }

                base.WndProc(ref m);
            }
        }
    }
}
