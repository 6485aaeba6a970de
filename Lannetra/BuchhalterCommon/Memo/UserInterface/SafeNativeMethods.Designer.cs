using System.Security;
using System.Runtime.InteropServices;
using System.Text;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        internal static extern System.IntPtr ExtractAssociatedIcon(System.Runtime.InteropServices.HandleRef hInst, System.Text.StringBuilder iconPath, ref int index);
    }
}
