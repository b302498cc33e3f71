namespace OblaNex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event dispinterface of the security control. The GUID is the one _DKTSOFEvents_EventProvider
    /// builds from bytes in Init; the control declares no events, so it has no members.
    /// </summary>
    [ComImport, Guid("28DAD35B-9D8C-40A8-94DA-F3C6B484EC49"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DKTSOFEvents
    {
    }
}
