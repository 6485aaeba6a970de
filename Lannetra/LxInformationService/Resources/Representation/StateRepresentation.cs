/*
 * Plain state message with a description and a timestamp kept as text.
 */
namespace Lannetra.LxInformationService.Resources.Representation
{
    public class StateRepresentation
    {
        public string state { get; set; }
        public string description { get; set; }
        public string timestamp { get; set; }
    }
}
