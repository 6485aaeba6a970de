// Stand-in for user32's message queue under Mono: gives PostMessage of libuser32post.so (user32post.c, which
// Library.dll.config binds user32's PostMessage to) a handler that posts the message into Mono WinForms' own queue
// of the window (XplatUI.PostMessage); the message loop hands it to the control's WndProc later, as Windows does.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace User32
{
    public static class PostedMessages
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int PostMessageHandler(int hWnd, int msg, int wParam, int lParam);

        private static readonly PostMessageHandler Handler = Post;

        [DllImport("libuser32post.so", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SetPostMessageHandler(PostMessageHandler handler);

        public static void Register()
        {
            SetPostMessageHandler(Handler);
        }

        private static int Post(int hWnd, int msg, int wParam, int lParam)
        {
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
                BindingFlags.Static | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
            object[] args = { new IntPtr(hWnd), Enum.ToObject(post.GetParameters()[1].ParameterType, msg), new IntPtr(wParam), new IntPtr(lParam) };
            return (bool)post.Invoke(null, args) ? 1 : 0;
        }
    }
}
