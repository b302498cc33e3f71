namespace GallaRen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of FormPostClass. It shares IFormPost's IID, and CoClass names
    /// FormPostClass, so "new FormPost()" creates the COM object from FormPostClass's CLSID.
    /// </summary>
    [ComImport, Guid("679F8DA3-79DF-480A-88D6-4A70BC151DCC"), CoClass(typeof(FormPostClass))]
    public interface FormPost : IFormPost
    {
    }
}
