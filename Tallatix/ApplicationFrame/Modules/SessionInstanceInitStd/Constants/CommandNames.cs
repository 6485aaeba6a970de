/*
 * Standard Edition implementation of ICommandNames; it declares no members beyond a parameterless
 * constructor.
 */
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd.Constants
{
    public class CommandNames : ICommandNames
    {
        public CommandNames()
        {
        }
    }	
}
