// Own code: an update that the service knows of the installation service, written from its callers (127).
namespace Valvavel.InstallationService.Common
{
    public class Update : IUpdate
    {
        public string UpdateId { get; set; }

        public string ProductId { get; set; }

        public string Name { get; set; }

        public string LdcSectionName { get; set; }

        public string MessageBeforeLongRunningUpdate { get; set; }

        public override string ToString()
        {
            return Name + " (" + LdcSectionName + ", " + UpdateId + ")";
        }
    }
}
