namespace OblaNex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// .NET event interface of _DKTSOFEvents. ComEventInterface names the provider the runtime
    /// creates for a control object when its events are used.
    /// </summary>
    [ComEventInterface(typeof(_DKTSOFEvents), typeof(_DKTSOFEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DKTSOFEvents_Event
    {
    }
}
