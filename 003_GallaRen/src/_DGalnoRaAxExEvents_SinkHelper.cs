/*
 * Receives event calls from the COM source for one subscribed .NET handler. The provider creates
 * one helper per added handler, advises it and fills one delegate field. Each event method
 * forwards to its delegate only when that field is set, so the helper drops every other event.
 */
namespace GallaRen
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// 事件连接辅助类
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DGalnoRaAxExEvents_SinkHelper : _DGalnoRaAxExEvents
    {
        /// <summary>
        /// Cookie returned by Advise; the provider passes it to Unadvise to detach this helper.
        /// </summary>
        public int m_dwCookie;

        public _DGalnoRaAxExEvents_FileExportEventHandler m_FileExportDelegate;

        public _DGalnoRaAxExEvents_DealStampEndEventHandler m_DealStampEndDelegate;

        public _DGalnoRaAxExEvents_DealStampEventHandler m_DealStampDelegate;

        public _DGalnoRaAxExEvents_PdfClickEventHandler m_PdfClickDelegate;

        public _DGalnoRaAxExEvents_UnStampEventEventHandler m_UnStampEventDelegate;

        /// <summary>
        /// Internal, so only this assembly, for example the provider, creates helpers; every slot
        /// starts out null.
        /// </summary>
        internal _DGalnoRaAxExEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FileExportDelegate = null;
            this.m_DealStampEndDelegate = null;
            this.m_DealStampDelegate = null;
            this.m_PdfClickDelegate = null;
            this.m_UnStampEventDelegate = null;
        }

        public void FileExport()
        {
            if (this.m_FileExportDelegate != null)
            {
                this.m_FileExportDelegate();
            }
        }

        public void DealStampEnd()
        {
            if (this.m_DealStampEndDelegate != null)
            {
                this.m_DealStampEndDelegate();
            }
        }

        public void DealStamp()
        {
            if (this.m_DealStampDelegate != null)
            {
                this.m_DealStampDelegate();
            }
        }

        /// <summary>
        /// The three integers from the event are passed to the PdfClick handler unchanged.
        /// </summary>
        public void PdfClick(int a, int b, int c)
        {
            if (this.m_PdfClickDelegate != null)
            {
                this.m_PdfClickDelegate(a, b, c);
            }
        }

        public void UnStampEvent()
        {
            if (this.m_UnStampEventDelegate != null)
            {
                this.m_UnStampEventDelegate();
            }
        }
    }
}
