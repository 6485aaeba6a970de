/*
 * Pairs a process display name with a flag showing whether a window title was found. The
 * parameterless constructor starts with an empty name and false.
 */
namespace Tallatix.InternetUpdate.BL
{
    public class ProcessDisplayNameResult
    {
        public string ProcessDisplayName { get; set; }
        public bool WindowTitleFound { get; set; }
        public ProcessDisplayNameResult()
        {
            WindowTitleFound = false;
            ProcessDisplayName = string.Empty;
        }

        public ProcessDisplayNameResult(string processDisplayName, bool windowTitleFound)
        {
            ProcessDisplayName = processDisplayName;
            WindowTitleFound = windowTitleFound;
        }
    }
}
