using System;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
	/// <summary>
	/// Define workspace names in cs layer
	/// </summary>
	public class IWorkspaceNames
	{
		/// <summary>Wizard action name</summary>
		public const String ActionName = "LayoutWorkspace";
		/// <summary>Worskpace ID for modal dialogs</summary>
		public const String ModalWindows = "ModalWindows";
		/// <summary>ClixsCI Workspace ID</summary>
		public const String LeftWorkspace = "LeftWorkspace";
		/// <summary>ClixsCI Workspace ID</summary>
		public const String RightWorkspace = "RightWorkspace";
    }
}
