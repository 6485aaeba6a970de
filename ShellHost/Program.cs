// The frame's start (none is in the first commit): runs the form shell, which loads the modules of the profile
// catalog and shows the main window.
using System;
using Tallatix.ApplicationFrame.Infrastructure.Shell;

namespace ShellHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new ShellHostApplication().Run();
        }
    }
}
