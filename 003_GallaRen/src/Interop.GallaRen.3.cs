/*
 * Declares a dispatch-only COM interface with five parameterless or int-argument methods under
 * DispIds 1 to 5. It also declares one .NET delegate per method with the same parameter list, and
 * an enum of 23 numbered view commands. The interface binds to an existing COM interface by its
 * GUID, so its shape must keep matching the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GallaRen
{
    /// <summary>
    /// With InterfaceIsIDispatch, calls go through IDispatch by DispId, so each DispId value, not
    /// the order of methods, must match the COM definition.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A62CA27A-340D-4471-807F-2F34D8D5924B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DGalnoRaAxExEvents
    {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FileExport();

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DealStampEnd();

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DealStamp();

        /// <summary>
        /// The three ints pass by value in the order page, x, y; the delegate below uses the same
        /// order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PdfClick(int nPage, int nX, int nY);

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnStampEvent();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM type export, so only .NET code sees them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGalnoRaAxExEvents_FileExportEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGalnoRaAxExEvents_DealStampEndEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGalnoRaAxExEvents_DealStampEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGalnoRaAxExEvents_PdfClickEventHandler(int nPage, int nX, int nY);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGalnoRaAxExEvents_UnStampEventEventHandler();

    /// <summary>
    /// Members run from 1 to 23 with no gaps and no zero member, so default(enum) matches no named
    /// value.
    /// </summary>
    public enum __MIDL___MIDL_itf_GalnoRaAxEx_0000_0000_0001
    {
        VIEW_SHOWTREE = 1,
        VIEW_FIRST = 2,
        VIEW_PRE = 3,
        VIEW_NEXT = 4,
        VIEW_LAST = 5,
        VIEW_PRE_VIEW = 6,
        VIEW_NEXT_VIEW = 7,
        VIEW_ROTATELEFT = 8,
        VIEW_ROTATERIGHT = 9,
        VIEW_ZOOM_OUT = 10,
        VIEW_ZOOM_IN = 11,
        VIEW_FIT_HEIGHT = 12,
        VIEW_FIT_WIDTH = 13,
        VIEW_MODE_READE = 14,
        VIEW_MODE_TEXT = 15,
        VIEW_MODE_ALLTXT = 16,
        VIEW_MODE_ZOUT = 17,
        VIEW_MODE_ZIN = 18,
        VIEW_SINGLE = 19,
        VIEW_MULTIPLE = 20,
        VIEW_PRINT = 21,
        VIEW_SEARCH_PREV = 22,
        VIEW_SEARCH_NEXT = 23,
    }
}
