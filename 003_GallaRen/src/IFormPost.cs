/*
 * Defines the dual COM interface through which callers invoke ClearAllFiles with a boolean delete
 * flag, bound to dispatch ID 1 for late-bound callers.
 */
namespace GallaRen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("679F8DA3-79DF-480A-88D6-4A70BC151DCC")]
    public interface IFormPost
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ClearAllFiles([In] bool bDelete);
    }
}
