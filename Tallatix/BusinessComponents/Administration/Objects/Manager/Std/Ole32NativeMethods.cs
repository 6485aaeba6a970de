using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Std
{
    /// <summary>
    /// contains direct COM related definitions to allow us to access COM objects
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class Ole32NativeMethods
    {
        /// <summary>
        /// The method creates an uninitialized object of the class associated with a specified CLSID (class identifier). 
        /// </summary>
        /// <param name="clsid">[in] Class identifier of the object to be created.</param>
        /// <param name="inner">[in] Pointer to a controlling IUnknown interface, used for IUnknown delegation of outer object requests.
        ///  Set to NULL if the object in question is not being aggregated.
        /// </param>
        /// <param name="context">
        /// [in] Requested execution context for the newly activated object. 
        /// Possible context values are defined by the CLSCTX enumeration. 
        /// If CLSCTX_INPROC_SERVER | CLSCTX_INPROC_HANDLER, <see cref="CoCreateInstance"/> tries to create
        /// the object in the same process as the client making the call.  The call fails if the object is not a DLL-based object.
        /// </param>
        /// <param name="uuid">[in] Interface identifier (IID) that the client wants to access first.</param>
        /// <param name="rReturnedComObject">
        /// A pointer to the requested interface.
        /// </param>
        [DllImport("ole32.Dll")]
        public static extern uint CoCreateInstance(ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)]object inner, uint context, ref Guid uuid, [MarshalAs(UnmanagedType.IUnknown)]out object rReturnedComObject);
    }
}
