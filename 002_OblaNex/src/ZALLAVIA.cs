namespace OblaNex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the security control. It shares the IID of _DKTSOF, and CoClass names
    /// ZALLAVIAClass, so "new ZALLAVIA()" creates the control from ZALLAVIAClass's CLSID.
    /// </summary>
    [ComImport, Guid("5DA5C910-44F1-4FD6-9553-C359ACF83A99"), CoClass(typeof(ZALLAVIAClass))]
    public interface ZALLAVIA : _DKTSOF, _DKTSOFEvents_Event
    {
    }
}
