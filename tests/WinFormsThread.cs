namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// Under Mono, a synchronous web-service call made on a thread that carries WinForms' synchronization context (a
    /// form's Load, a button's click) can have its own continuations posted to that context, which waits for the call:
    /// the call hangs until its time-out. The tests run without WinForms installing its context (code that marshals to
    /// a control uses the control's Invoke); the context's class is still first touched on the runner's main thread,
    /// whose message loops deliver what is posted to it.
    /// </summary>
    internal static class WinFormsThread
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void LeaveTheContextOut()
        {
            try
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            }
            catch (System.Exception)
            {
                // Without a display the WinForms tests fail on their own.
            }
        }
    }
}
