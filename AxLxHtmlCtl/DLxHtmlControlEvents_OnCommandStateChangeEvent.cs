/*
 * Stores an integer command and a boolean enable exactly as passed; command is not checked against
 * any range.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnCommandStateChangeEvent
    {
        public int command;
        public bool enable;

        public DLxHtmlControlEvents_OnCommandStateChangeEvent(
            int command,
            bool enable)
        {            
            this.command = command;
            this.enable = enable;
        }
    }
}
