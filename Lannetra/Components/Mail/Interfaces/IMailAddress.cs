/*
 * COM-visible, read-only mail address pair: a display name and the raw address.
 */
using System.Runtime.InteropServices;

namespace Lannetra.Components.Mail.Interfaces
{
	[ComVisible(true)]
   [Guid("E6AC0368-F849-416D-A9F2-C22A7E3F6666")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMailAddress
   {
      string DisplayName { get; }

      string Address { get; }
   }
}
