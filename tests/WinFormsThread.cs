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
    /// Mono's WinForms posts every synchronization-context callback (BackgroundWorker completions) to the thread that
    /// touched WinForms first in the process. The tests run on the runner's main thread; code under test that starts
    /// threads of its own must not be first, or those callbacks wait for a thread that never pumps again. So the main
    /// thread takes it before any test.
    /// </summary>
    internal static class WinFormsThread
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void TakeTheContext()
        {
            try
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
            }
            catch (System.Exception)
            {
                // Without a display the WinForms tests fail on their own.
            }
        }
    }
}
