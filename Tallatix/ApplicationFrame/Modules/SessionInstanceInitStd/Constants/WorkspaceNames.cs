/*
 * Standard Edition implementation of IWorkspaceNames; it declares no members beyond a
 * parameterless constructor.
 */
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd.Constants
{
   public class WorkspaceNames : IWorkspaceNames
    {
        public WorkspaceNames()
        {
        }
    }
}
