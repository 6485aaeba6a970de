// Own code: the start of the transfer manager ("TallatixTransferManager.exe", started by the online-backup
// service with "/force" to connect at once, or with "/end", which starts nothing).
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager
{
    using System;
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (Array.IndexOf(args, "/end") >= 0)
            {
                return;
            }

            Application.EnableVisualStyles();
            Application.Run(new MainForm(Array.IndexOf(args, "/force") >= 0));
        }
    }
}
