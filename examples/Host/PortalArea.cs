using System;
using System.Linq;
using System.Windows.Forms;
using Tallatix.Common.UI.PortalWindow;

namespace Host
{
    /// <summary>
    /// Does the native product's part for the portal window (122): opens it on a page through its COM interface, with
    /// the product's context help, and closes it after the seconds given (0: when the user closes it):
    ///   portal URL [SECONDS]
    /// </summary>
    public static class PortalArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Host.exe portal URL [SECONDS]");
                return 2;
            }
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 0;
            IPortalWindow40 portal = new PortalWindowImplementation40();
            portal.SetContextHelpManager(new LxContextHelpManagerLib.LXContextHelpManagerClass());
            portal.OpenBusinessPortal(0, args[0]);
            PortalWindowForm window = Application.OpenForms.OfType<PortalWindowForm>().Single();
            Console.WriteLine("window " + portal.GetHWnd() + ": " + window.Text);
            Timer timer = new Timer { Interval = Math.Max(seconds, 1) * 1000 };
            timer.Tick += (s, e) =>
            {
                if (seconds > 0 || !window.Visible)
                {
                    timer.Stop();
                    portal.CloseWindow();
                    Application.ExitThread();
                }
            };
            timer.Start();
            Application.Run();
            return 0;
        }
    }
}
