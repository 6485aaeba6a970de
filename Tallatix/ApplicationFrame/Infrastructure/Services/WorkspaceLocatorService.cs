/*
 * Finds the workspace holding a given smart part by searching the work item's workspaces, then
 * each parent's in turn, returning the first match or null once no ancestor holds it.
 */
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
	public class WorkspaceLocatorService : IWorkspaceLocatorService
	{
		public IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart)
		{
			while (workItem != null)
			{
				foreach (KeyValuePair<string, IWorkspace> eachIWorkspace in workItem.Workspaces)
				{
					if (eachIWorkspace.Value.SmartParts.Contains(smartPart))
						return eachIWorkspace.Value;
				}
				workItem = workItem.Parent;
			}
			return null;
		}
	}
}
