namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using GallaRen;

    /// <summary>
    /// Stand-in for the seal control as an event source: the connection point container the
    /// control is to COM, with the one connection point for _DGalnoRaAxExEvents. It keeps the
    /// advised sinks by cookie, and each Raise method calls the event on every sink advised, as
    /// the control does when it fires one. It is not the control: it implements none of
    /// _DGalnoRaAxEx.
    /// </summary>
    public sealed class SealEventSource : IConnectionPointContainer
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: no such connection point, or no sink with that cookie.
        /// </summary>
        private const int NoConnection = unchecked((int)0x80040200);

        private readonly EventConnectionPoint connectionPoint;

        public SealEventSource()
        {
            this.connectionPoint = new EventConnectionPoint(this);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DGalnoRaAxExEvents).GUID)
            {
                throw new COMException("no connection point for " + riid, NoConnection);
            }
            ppCP = this.connectionPoint;
        }

        public void RaiseFileExport()
        {
            this.connectionPoint.Raise(sink => sink.FileExport());
        }

        public void RaiseDealStampEnd()
        {
            this.connectionPoint.Raise(sink => sink.DealStampEnd());
        }

        public void RaiseDealStamp()
        {
            this.connectionPoint.Raise(sink => sink.DealStamp());
        }

        public void RaisePdfClick(int nPage, int nX, int nY)
        {
            this.connectionPoint.Raise(sink => sink.PdfClick(nPage, nX, nY));
        }

        public void RaiseUnStampEvent()
        {
            this.connectionPoint.Raise(sink => sink.UnStampEvent());
        }

        private sealed class EventConnectionPoint : IConnectionPoint
        {
            private readonly SealEventSource container;

            /// <summary>
            /// Advised sinks by cookie, in the order they were advised.
            /// </summary>
            private readonly SortedDictionary<int, _DGalnoRaAxExEvents> sinks = new SortedDictionary<int, _DGalnoRaAxExEvents>();

            private int lastCookie;

            public EventConnectionPoint(SealEventSource container)
            {
                this.container = container;
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(_DGalnoRaAxExEvents).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = this.container;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++this.lastCookie;
                this.sinks.Add(pdwCookie, (_DGalnoRaAxExEvents)pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!this.sinks.Remove(dwCookie))
                {
                    throw new COMException("no sink with cookie " + dwCookie, NoConnection);
                }
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Calls every sink advised when the event is raised; a handler may add or remove
            /// handlers meanwhile.
            /// </summary>
            public void Raise(Action<_DGalnoRaAxExEvents> call)
            {
                foreach (_DGalnoRaAxExEvents sink in new List<_DGalnoRaAxExEvents>(this.sinks.Values))
                {
                    call(sink);
                }
            }
        }
    }
}
