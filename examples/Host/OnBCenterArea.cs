using System;
using System.Windows.Forms;
using Galralia.Tallatix;
using Valvavel.ServiceCloud.ComWrapper;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration;
using Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper;

namespace Host
{
    /// <summary>
    /// onbcenter &lt;cloudPort&gt; &lt;storagePort&gt; &lt;e-mail&gt; &lt;password&gt; &lt;passphrase&gt;: the native frame's part for the
    /// online-backup administration control (098, ProgId "...Administration.OnBCenterView"): it connects the platform,
    /// the user logs on once, the service's use is asked (a refusal is printed), he is signed in and the encryption key set through the COM facade; then the frame creates the control in
    /// its window, hands it its online-backup service and calls OnInitialUpdate; the window shows the backups and the log until it is closed. Start the
    /// servers with "onlinebackup server".
    /// </summary>
    public static class OnBCenterArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: onbcenter <cloudPort> <storagePort> <e-mail> <password> <passphrase>");
                return 2;
            }
            ServiceCloudArea.PointContextHelpAt(int.Parse(args[0]));
            Internals.SetCustom(true, "127.0.0.1", int.Parse(args[1]));
            if (!new BusinessPlatformConnector().Connect(null))
            {
                return 1;
            }
            if (!OnlineBackupArea.LogOn(args[2], args[3]))
            {
                return 1;
            }
            var administration = new ComAdministration();
            if (!OnlineBackupArea.CanUse(administration) || !administration.IsUserSignedIn() || !administration.SetEncryptionKeyForUser(args[4]))
            {
                return 1;
            }

            using (var frame = new Form { Text = "Online-Datensicherung", Width = 700, Height = 450 })
            {
                var view = new OnBCenterView { Dock = DockStyle.Fill };
                // The control works with the frame's signed-in online-backup service.
                view.AdministrationApi.OnlineBackupService = administration.OnlineBackupService;
                frame.Controls.Add(view);
                frame.Shown += (sender, e) => view.OnInitialUpdate();
                Application.Run(frame);
            }
            return 0;
        }
    }
}
