/* Stand-in for user32.dll's PostMessage under Mono, which has no Win32 message queue: the message goes to the
   handler that stubs/User32/PostedMessages.cs registers, which posts it into Mono WinForms' queue of the window.
   stubs/Stubs.csproj builds it with the machine's C compiler into libuser32post.so beside the programs. */
typedef int (*post_message)(int hWnd, int msg, int wParam, int lParam);

static post_message handler;

void SetPostMessageHandler(post_message h)
{
    handler = h;
}

int PostMessage(int hWnd, int msg, int wParam, int lParam)
{
    return handler ? handler(hWnd, msg, wParam, lParam) : 0;
}
