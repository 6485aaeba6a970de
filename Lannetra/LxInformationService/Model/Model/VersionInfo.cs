/*
 * Wraps a single version string as a settable property, without parsing or validation.
 */
namespace Lannetra.LxInformationService.Model.Model
{
    public class VersionInfo
    {
        public string version { get; set; }
    }
}
