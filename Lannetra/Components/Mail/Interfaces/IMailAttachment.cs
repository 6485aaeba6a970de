/*
 * COM-visible attachment view that exposes name, file name and size, with content available as
 * bytes or saved to a given path.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Components.Mail.Interfaces
{
	[ComVisible(true)]
	[Guid("EFA9635E-21BE-4120-872D-0339927FB85B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMailAttachment
	{
		string DisplayName { get; }

		string FileName { get; }

		long Size { get; }

		byte[] ReadAttachment();

		void SaveAttachmentAsFile(string filename);
	}
}
