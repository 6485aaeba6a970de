/*
 * Plain carrier for a full and a short version string.
 */
namespace Lannetra.LxInformationService.Resources.Representation
{
    public class VersionRepresentation
    {
        public string version { get; set; }

        public string short_version { get; set; }
       
    }
}
