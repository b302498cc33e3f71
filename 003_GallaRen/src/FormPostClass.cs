/*
 * Declares a COM-creatable class implementing IFormPost, whose ClearAllFiles call the runtime
 * forwards to the COM object under dispatch ID 1, passing the delete flag.
 */
namespace GallaRen
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("019A29FA-4B5D-4FE8-82D4-51C554285457"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FormPostClass : IFormPost, FormPost
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ClearAllFiles([In] bool bDelete);
    }
}
