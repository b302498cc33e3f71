namespace GallaRen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// .NET event interface of _DGalnoRaAxExEvents. ComEventInterface names the provider created
    /// for a control object; each event is an add_/remove_ pair, as the provider implements it.
    /// </summary>
    [ComEventInterface(typeof(_DGalnoRaAxExEvents), typeof(_DGalnoRaAxExEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DGalnoRaAxExEvents_Event
    {
        void add_FileExport(_DGalnoRaAxExEvents_FileExportEventHandler handler);

        void remove_FileExport(_DGalnoRaAxExEvents_FileExportEventHandler handler);

        void add_DealStampEnd(_DGalnoRaAxExEvents_DealStampEndEventHandler handler);

        void remove_DealStampEnd(_DGalnoRaAxExEvents_DealStampEndEventHandler handler);

        void add_DealStamp(_DGalnoRaAxExEvents_DealStampEventHandler handler);

        void remove_DealStamp(_DGalnoRaAxExEvents_DealStampEventHandler handler);

        /// <summary>
        /// The handler receives page, x and y in the order the control raises them.
        /// </summary>
        void add_PdfClick(_DGalnoRaAxExEvents_PdfClickEventHandler handler);

        void remove_PdfClick(_DGalnoRaAxExEvents_PdfClickEventHandler handler);

        void add_UnStampEvent(_DGalnoRaAxExEvents_UnStampEventEventHandler handler);

        void remove_UnStampEvent(_DGalnoRaAxExEvents_UnStampEventEventHandler handler);
    }
}
