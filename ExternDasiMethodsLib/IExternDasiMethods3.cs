/*
 * Declares a COM interface for managed callers. It extends IExternDasiMethods2 with host and
 * parent dispatch objects, a VARIANT-keyed parameter store, an action call with a status query,
 * and boolean flags plus one string. Each member is an InternalCall stub, so every call goes to
 * the COM object behind the interface. The runtime marshals BSTR, IDispatch and VARIANT arguments
 * as the attributes declare. Members bind by vtable position and by DispId, so their order and ids
 * must stay as declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ExternDasiMethodsLib
{
    /// <summary>
    /// The Guid must equal the COM interface's IID; ComImport with TypeIdentifier lets this
    /// declaration act as an embedded, type-equivalent copy of it.
    /// </summary>
    [Guid("8CB84311-454C-4518-B56D-04A721AD4EA3")]
    [TypeIdentifier]
    [ComImport]
    public interface IExternDasiMethods3 : IExternDasiMethods2
    {
        /// <summary>
        /// Getter and setter share one DispId, as a COM property get/put pair does; values cross as
        /// IDispatch pointers.
        /// </summary>
        [DispId(101)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }

        [DispId(102)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }

        /// <summary>
        /// Key and result travel as VARIANTs, so any boxable value can be passed; which keys mean
        /// anything is decided on the COM side.
        /// </summary>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetParam([In][MarshalAs(UnmanagedType.Struct)] object vtWhat);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetParam([In][MarshalAs(UnmanagedType.Struct)] object vtWhat, [In][MarshalAs(UnmanagedType.Struct)]  object vtValue);

        /// <summary>
        /// All arguments are in-only and by value; the action code is a plain int, so nothing
        /// checks its range on the managed side.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoAction([In] int lActionTyp, [In][MarshalAs(UnmanagedType.BStr)] string bstrDasiPath, [In] int lAppID, [In] int lFirmaID, [In][MarshalAs(UnmanagedType.Struct)] object vtParam);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStatus();

        /// <summary>
        /// In COM interop each bool flag marshals as VARIANT_BOOL by default.
        /// </summary>
        [DispId(201)]
        bool Mahnvorlagen { [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] [param: In] set; }

        [DispId(202)]
        bool DataNorm { [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] [param: In] set; }

        [DispId(203)]
        bool Elster { [MethodImpl(MethodImplOptions.InternalCall), DispId(203)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(203)] [param: In] set; }

        [DispId(204)]
        bool Dakota { [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] [param: In] set; }

        [DispId(205)]
        bool PCMigration { [MethodImpl(MethodImplOptions.InternalCall), DispId(205)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(205)] [param: In] set; }

        [DispId(206)]
        string MaterialNummer { [MethodImpl(MethodImplOptions.InternalCall), DispId(206)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(206)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(207)]
        bool Documents { [MethodImpl(MethodImplOptions.InternalCall), DispId(207)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(207)] [param: In] set; }

        [DispId(208)]
        bool Forms { [MethodImpl(MethodImplOptions.InternalCall), DispId(208)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(208)] [param: In] set; }
    }

}
