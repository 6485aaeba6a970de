using System.ServiceProcess;
using System.Windows.Forms;

namespace Lannetra.LxInformationService
{
    /// <summary>
    /// The Infoservice as Windows service; stopping it stops the web service and ends the program.
    /// </summary>
    internal class InformationService : ServiceBase
    {
        internal const string Name = "Lannetra.LxInformationService";
        private readonly StartHelper _startHelper;

        public InformationService(StartHelper startHelper)
        {
            ServiceName = Name;
            _startHelper = startHelper;
        }

        protected override void OnStart(string[] args)
        {
            _startHelper.Start();
        }

        protected override void OnStop()
        {
            _startHelper.Stop();
            Application.Exit();
        }
    }
}
