/*
 * Declares the ole32 CoCreateInstance entry point, which Information uses to activate the native
 * information provider by class id.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Tallatix.BusinessComponents.Environment.Objects.Std
{
    [SuppressMessage( "Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses" )] // Die Klasse wird genutzt, wird durch FxCop nicht erkannt.
    internal class Ole32NativeMethods
    {
        /// <summary>
        /// The HRESULT comes back as uint, so zero means success; the outer object is passed, and
        /// the result received, as IUnknown.
        /// </summary>
        [DllImport ("ole32.Dll", EntryPoint = "CoCreateInstance")]
        public static extern uint CoCreateInstance(ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)] object inner,
                                                   uint context, ref Guid uuid,
                                                   [MarshalAs(UnmanagedType.IUnknown)] out object rReturnedComObject);
    }
}
