/*
 * Declares the COM-exposed contract of the online-backup administration view and its outgoing
 * event interface. The dual interface lets COM clients call its lifecycle, refresh, selection and
 * file operations either through the vtable or late-bound through IDispatch, while the event
 * interface is dispatch-only. Fixed GUIDs pin the COM identity of both interfaces.
 */
using System;
using System.Windows.Forms;

using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using valvavel = Galralia.Tallatix;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    ///
    /// Administration-Ansicht des Online-Backup-Service zum
    /// Durchstöbern der hochgeladenen Backups, Ansehen des aktuellen Freispeichers
    /// und des Logs
    /// 
    [ComVisible(true)]
    [Guid("848D4001-1467-440a-B2C4-A412EDB2D982")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IOnBCenterView
    {

        void OnInitialUpdate();

        void OnActivateView(bool activate);

        void OnUpdate();

        void UpdateStoreInfo(valvavel.StoreInfo storeInfo);

        void UpdateLastActionInfo();

        IAdministration AdministrationApi { get; set; }
        void UpdateData();
        bool RefreshView(bool bReloadData);
        valvavel.BackupFileInfo GetSelectedBackupFile();
        valvavel.OnlineBackupEvent GetSelectedBackupEvent();
        void StartTransferManager();
        bool LauchDownloadSelFile();
        bool DeleteSelFile();
    }

    /// <summary>
    /// Because this interface is IDispatch-only, its events reach handlers through Invoke by
    /// DispId, never through a vtable.
    /// </summary>
    [ComVisible(true)]
    [Guid("3153FC95-B1D7-43f0-9A73-48B1C431A5F3")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    interface IOnBCenterViewEvents 
    {

        /// <summary>
        /// Late-bound clients can call by these dispatch IDs, so renumbering them breaks such
        /// clients.
        /// </summary>
        [DispId(1)]
        void TabChangedEvent(string newTabName);

        /// 
        /// Event beim Wechsel des Selections
        /// 
        [DispId(2)]
        void SelectionChangedEvent(string tabName,
            int selectedValue);
    }

}
