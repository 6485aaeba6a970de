using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces
{
    /// <summary>
    /// The administration API of the online-backup control: the service, its Galralia session and the transfer manager.
    /// </summary>
    public interface IAdministration
    {
        IOnlineBackupService OnlineBackupService { get; set; }

        IGalraliaOnlineBackupApi GalraliaApi { get; set; }

        void StartTransferManager();
    }
}
