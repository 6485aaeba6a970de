using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Lannetra.LxInformationService
{
    /// <summary>
    /// Registers the program as Windows service (SelfInstaller: -install / -uninstall).
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller
            {
                ServiceName = InformationService.Name,
                DisplayName = "Tallatix Infoservice",
                Description = "Infoservice for desktop applications running locally",
                StartType = ServiceStartMode.Automatic,
            });
        }
    }
}
