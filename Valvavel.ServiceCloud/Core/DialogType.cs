using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Dialogs that BusinessPlatform.ShowUI opens.
    /// </summary>
    public enum DialogType
    {
        None,
        NoDialog,
        Account,
        ActivateServicesWizard,
        ActivationWizard,
        AlreadyRegistered,
        AlreadyRegisteredMessage,
        ChangePositionOffline,
        ChangePositionOfflineMessage,
        ChangePositionOnline,
        EditService,
        ExpiredService,
        LoginFailed,
        OfflineDialog,
        OnlineBackupPortal,
        Portal,
        ProductWelcomePage,
        ProductWelcomePageLocalSubscribed,
        RegisterService,
        RegisterServiceOffline,
        ServiceCloudDiagnoseDialog,
        ServiceDescription,
        ServiceWelcomePage,
        ServiceWelcomePageLocalSubscribed,
        Services,
        ShowServiceOffline,
        Subscribe,
        ToolPage,
        ToolPageAdvanced
    }
}
