namespace EBalanceControl.Start
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// EBalanceCenter.exe &lt;working folder&gt;: opens the E-Bilanz Zentrale on a company's year (the folder the host
    /// accounting product leaves with its EBalanceBasic.xml).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: EBalanceCenter.exe <working folder>");
                return 2;
            }

            Application.EnableVisualStyles();
            Application.Run(new MainForm(Path.GetFullPath(args[0])));
            return 0;
        }
    }
}
