/*
 * Shell-level command names; declares nothing beyond what ICommandNames supplies.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell.Constants
{
	public class CommandNames : ICommandNames
	{
	}
}
