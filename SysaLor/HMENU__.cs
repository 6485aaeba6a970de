/*
 * Same single-int, 4-byte-packed shape as the other handle structs, used here for the native menu
 * handle type.
 */
#pragma warning disable 1591

namespace SysaLor
{
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct HMENU__
    {
	    public int unused;
    }
}

#pragma warning restore 1591
