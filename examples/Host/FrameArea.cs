using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.Infrastructure.Shell;

namespace Host
{
    /// <summary>
    /// Does a native host's part for the frame's embeddable shell (108 ShellHostUserControl): a host window, the shell
    /// initialised with the host's info provider and docked into it; lists the loaded modules and shows the window
    /// for the seconds given (0: until closed):
    ///   frame [SECONDS]
    /// </summary>
    public static class FrameArea
    {
        public static int Run(string[] args)
        {
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (Form hostWindow = new Form { Text = "Host", Width = 900, Height = 640 })
            {
                ShellHostUserControl shell = new ShellHostUserControl();
                shell.Parent = hostWindow;
                shell.Initialise(new Hashtable { { "helpPath", AppDomain.CurrentDomain.BaseDirectory } });
                hostWindow.Controls.Add(shell.UserControlShell);
                foreach (LoadedModuleInfo module in shell.RootWorkItem.Services.Get<IModuleLoaderService>().LoadedModules)
                {
                    Console.WriteLine("module " + module.Name);
                }
                if (seconds > 0)
                {
                    Timer timer = new Timer { Interval = seconds * 1000 };
                    timer.Tick += (s, e) => hostWindow.Close();
                    timer.Start();
                }
                Application.Run(hostWindow);
                shell.Dispose();
            }
            return 0;
        }
    }
}
