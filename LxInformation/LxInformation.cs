using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LxInformation
{
    // enumerating constants

    /// <summary>
    /// Possible subdirectories for Tallatix programs
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct lxAppsDirectoryTypes
    {
        /// <summary>
        /// used to have an default value
        /// </summary>
        public const int lxDEFAULT = -1;

        /// <summary>
        /// Hilfe-Subdirectory
        /// </summary>
        public const int lxHILFEDIR = 4;

        /// <summary>
        /// EXE-Subdirectory
        /// </summary>
        public const int lxEXEDIR = 2;

        /// <summary>
        /// HTML-Subdirectory
        /// </summary>
        public const int lxHTMLDIR = 3;

        /// <summary>
        /// Datenbank-Subdirectory
        /// </summary>
        public const int lxDATENBANKDIR = 1;

        /// <summary>
        /// Formular-Subdirectory
        /// </summary>
        public const int lxFORMULARDIR = 5;

        /// <summary>
        /// XSL-Subdirectory
        /// </summary>
        public const int lxXSLDIR = 6;

    };

    /// <summary>
    /// The GUID must match the native interface id; the dispatch id 2 on GetPath must match the
    /// native method, and ePath takes one of the lxAppsDirectoryTypes constants.
    /// </summary>
    [ComImport( )]
    [Guid( "AE014DEB-6E5A-463A-A72D-6281FF5FA9DE" )]
    [TypeIdentifier]
    public interface ILxInformation
    {
        /// <summary>
        /// The returned BSTR is marshalled into a managed string and freed by the marshaller.
        /// </summary>
        [DispId( 2 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        [MethodImpl( MethodImplOptions.InternalCall )]
        // ReSharper disable once InconsistentNaming
        string GetPath( [In] int ePath );

        [DispId( 5 )]
        [return: MarshalAs( UnmanagedType.IDispatch )]
        object GetService( [MarshalAs( UnmanagedType.Struct ), In] object vSelect );

        [DispId( 8 )]
        [return: MarshalAs( UnmanagedType.Struct )]
        object GetParam( [MarshalAs( UnmanagedType.Struct ), In] object vSelect );

        [DispId( 12 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        string GetActiveCompanyName();
    }
}
