/*
 * Declares managed wrappers for a COM type library: three component classes for a progress bar, a
 * status bar and a tool bar, plus the enums and fixed-layout structs that cross the COM boundary.
 * The classes have no managed bodies; each call goes through the runtime to the COM object named
 * by the class GUID. The structs rely on their StructLayout packing, so field order, types and
 * Pack values decide the byte offsets that native code reads.
 */
namespace ControlBar;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Class ControlBar.ProgressBarClass
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("C4E591A0-5668-11D4-B468-00105AEFBBEF")]
public class ProgressBarClass : IProgress, ProgressBar
{
    /// <summary>
    /// InternalCall with extern means the runtime routes this call to the COM object through the
    /// listed interfaces; ClassInterfaceType.None gives the class no generated interface of its
    /// own.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetRange([In, ComAliasName("ControlBar.UINT")] uint Min, [In, ComAliasName("ControlBar.UINT")] uint Max);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetRange([ComAliasName("ControlBar.UINT")] out uint pMin, [ComAliasName("ControlBar.UINT")] out uint pMax);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void DeltaPos([In, ComAliasName("ControlBar.UINT")] uint Inc);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void StepIt();
}

/// <summary>
/// Enum ControlBar.SBPane
/// </summary>
public enum SBPane
{
    /// <summary>
    /// Each value is a multiple of 65536 (1, 2 and 3 times it), so the low 16 bits are always zero.
    /// </summary>
    LXPANE_SPACE = 65536,
    LXPANE_PROGRESS = 131072,
    LXPANE_ANIMATE = 196608,
}

/// <summary>
/// Enum ControlBar.SBType
/// </summary>
public enum SBType
{
    /// <summary>
    /// The two values are single distinct bits, 1 &lt;&lt; 26 and 1 &lt;&lt; 27.
    /// </summary>
    SBT_DISABLED = 67108864,
    SBT_STRETCH = 134217728,
}

/// <summary>
/// With Pack 4 and two ints, the struct is 8 bytes, with cx at offset 0 and cy at offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4), TypeLibType(TypeLibTypeFlags.FHidden)]
public struct SIZE
{
    public int cx;
    public int cy;
}

[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("C092C0E0-18F9-11D4-AA9F-204C4F4F5020")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class StatusBarClass : IStatusBar, StatusBar
{
    /// <summary>
    /// SpecialName marks the get_ and set_ pairs as accessors of an indexed property keyed by a
    /// pane id; the label crosses as a BSTR string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    public virtual extern string get_Label([In, ComAliasName("ControlBar.UINT")] uint idPane);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Label([In, ComAliasName("ControlBar.UINT")] uint idPane, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    /// <summary>
    /// BOOL maps to int here, so test the result against zero rather than against 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.BOOL")]
    [SpecialName]
    public virtual extern int get_Border([In, ComAliasName("ControlBar.UINT")] uint idPane);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Border([In, ComAliasName("ControlBar.UINT")] uint idPane, [In, ComAliasName("ControlBar.BOOL")] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.UINT")]
    [SpecialName]
    public virtual extern uint get_CmdID([In, ComAliasName("ControlBar.UINT")] uint nIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetMessageText([In, MarshalAs(UnmanagedType.BStr)] string MsgText);

    /// <summary>
    /// The first argument is passed by reference, so native code receives one address, not a
    /// managed array.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetIndicators([In, ComAliasName("ControlBar.UINT")] ref uint indicators, [In] short SIZE);

    /// <summary>
    /// The pane is passed as the SBPane enum value, and the result arrives as a bare IUnknown
    /// object that callers must cast to the interface they need.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    [SpecialName]
    public virtual extern object get_Control([In] SBPane Pane);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SaveMessageText();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void RestoreMessageText();
}

/// <summary>
/// Class ControlBar.ToolBarClass
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("C092C0C0-18F9-11D4-AA9F-204C4F4F5020")]
public class ToolBarClass : IToolBar, ToolBar
{
    /// <summary>
    /// These accessors take a button id, while get_CmdID below takes an index, so the two kinds of
    /// number are not interchangeable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.BOOL")]
    [SpecialName]
    public virtual extern int get_Checked([In, ComAliasName("ControlBar.UINT")] uint idButton);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Checked([In, ComAliasName("ControlBar.UINT")] uint idButton, [In, ComAliasName("ControlBar.BOOL")] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.BOOL")]
    [SpecialName]
    public virtual extern int get_Pressed([In, ComAliasName("ControlBar.UINT")] uint idButton);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Pressed([In, ComAliasName("ControlBar.UINT")] uint idButton, [In, ComAliasName("ControlBar.BOOL")] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.BOOL")]
    [SpecialName]
    public virtual extern int get_Hidden([In, ComAliasName("ControlBar.UINT")] uint idButton);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Hidden([In, ComAliasName("ControlBar.UINT")] uint idButton, [In, ComAliasName("ControlBar.BOOL")] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    public virtual extern string get_Label([In, ComAliasName("ControlBar.UINT")] uint idButton);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_Label([In, ComAliasName("ControlBar.UINT")] uint idButton, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ControlBar.UINT")]
    [SpecialName]
    public virtual extern uint get_CmdID([In, ComAliasName("ControlBar.UINT")] uint nIndex);
}

/// <summary>
/// Both fields sit at offset 0, so the struct is an 8-byte union; writing hInproc changes only four
/// of the bytes that hInproc64 reads.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 8, Size = 8), ComConversionLoss]
public struct __MIDL_IWinTypes_0007
{
    [FieldOffset(0)]
    public int hInproc;
    [FieldOffset(0)]
    public long hInproc64;
}

/// <summary>
/// ComConversionLoss means some type information was lost on import. pBuffer crosses as a raw
/// address, so this struct neither sizes nor owns the memory behind it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
public struct _userBITMAP
{
    public int bmType;
    public int bmWidth;
    public int bmHeight;
    public int bmWidthBytes;
    public ushort bmPlanes;
    public ushort bmBitsPixel;
    public uint cbSize;
    [ComConversionLoss]
    public IntPtr pBuffer;
}

/// <summary>
/// Pack 8 aligns the 8-byte union u to offset 8 after the 4-byte fContext, making the struct 16
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct _userHBITMAP
{
    public int fContext;
    public __MIDL_IWinTypes_0007 u;
}

/// <summary>
/// Enum ControlBar.dispidMenuEvents
/// </summary>
public enum dispidMenuEvents
{
    /// <summary>
    /// Members are numbered 1 to 3 in order; the numbers, not the names, are what cross the COM
    /// boundary.
    /// </summary>
    dispidInitMenu = 1,
    dispidBeforeMenuItemChange = 2,
    dispidMenuItemChange = 3,
}

/// <summary>
/// Pack 4 with two ints gives 8 bytes, the same layout as SIZE and tagSIZE.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4), TypeLibType(TypeLibTypeFlags.FHidden)]
public struct tagPOINT
{
    /// <summary>
    /// ControlBar.tagPOINT
    /// </summary>
    public int x;
    /// <summary>
    /// ControlBar.tagPOINT
    /// </summary>
    public int y;
}

[StructLayout(LayoutKind.Sequential, Pack = 4), TypeLibType(TypeLibTypeFlags.FHidden)]
public struct tagSIZE
{
    /// <summary>
    /// ControlBar.tagSIZE
    /// </summary>
    public int cx;
    /// <summary>
    /// ControlBar.tagSIZE
    /// </summary>
    public int cy;
}

/// <summary>
/// With Pack 2 the four ushorts fill bytes 0 to 7, so aItems lands at offset 8. The struct totals
/// 12 bytes in a 32-bit process and 16 in a 64-bit one, and aItems is a raw pointer whose target
/// this struct does not describe.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2), ComConversionLoss]
public struct tbData_t
{
    /// <summary>
    /// ControlBar.tbData_t
    /// </summary>
    public ushort wVersion;
    /// <summary>
    /// ControlBar.tbData_t
    /// </summary>
    public ushort wWidth;
    /// <summary>
    /// ControlBar.tbData_t
    /// </summary>
    public ushort wHeight;
    /// <summary>
    /// ControlBar.tbData_t
    /// </summary>
    public ushort wItemCount;
    /// <summary>
    /// ControlBar.tbData_t
    /// </summary>
    [ComConversionLoss]
    public IntPtr aItems;
}
