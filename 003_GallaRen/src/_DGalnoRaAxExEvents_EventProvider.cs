/*
 * Connects .NET handlers for five events to a COM object's connection point. Each add_ call runs
 * Init when no connection point is held, creates a new sink helper, registers it with Advise and
 * keeps it in a shared list together with its cookie. Each remove_ call finds the first sink
 * holding an equal delegate, unregisters it with Unadvise and drops it. Removing the last sink of
 * any event releases the connection point and clears the list, so the next add runs Init again.
 * Every add and remove locks on the instance, so they run one at a time.
 */
namespace GallaRen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class that provides Add/Remove functionality for COM connection point events.
    /// </summary>
    internal sealed partial class _DGalnoRaAxExEvents_EventProvider : _DGalnoRaAxExEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept, so Init can look up the connection point again
        /// after the last handler has been removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, for all five events together; null until the
        /// first add and again after the last remove, which is why the remove methods test it
        /// before looping.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after the last sink is removed; the add methods use that
        /// null to decide when to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            Guid CLSID__DGalnoRaAxExEvents = new Guid(new byte[] { 0x7a, 0xa2, 0x2c, 0xa6, 0xd, 0x34, 0x71, 0x44, 0x80, 0x7f, 0x2f, 0x34, 0xd8, 0xd5, 0x92, 0x4b });
            // The result is copied to the field only after the lookup returns; if the call throws,
            // neither field is set and a later add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref CLSID__DGalnoRaAxExEvents, out tempConnectionPoint);

            this.m_ConnectionPoint = tempConnectionPoint;
            // Init runs only while m_ConnectionPoint is null, and the remove methods clear the
            // list whenever they null that field, so no registered sink is lost when the list is
            // replaced.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_FileExport(_DGalnoRaAxExEvents_FileExportEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each handler gets its own sink and its own Advise cookie, even when the same
                // event has several handlers, so each one can be unadvised separately.
                _DGalnoRaAxExEvents_SinkHelper helper = new _DGalnoRaAxExEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised before its delegate is set; an event arriving in between
                // reaches a sink whose slot is still null and is dropped by its null check. If
                // Advise throws, the sink never enters the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_FileExportDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_FileExport(_DGalnoRaAxExEvents_FileExportEventHandler handler)
        {
            lock (this)
            {
                // Removing while no handler is registered does nothing, and so does a handler with
                // no matching sink: the loop ends without a change.
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate.Equals matches a different delegate instance wrapping the same
                        // method and target; only the first match is removed, so a handler added
                        // twice must be removed twice.
                        if (helper.m_FileExportDelegate != null && helper.m_FileExportDelegate.Equals(handler))
                        {
                            // The list shrinks here, but the loop stops right after at break, so
                            // the outdated count and index are not used for further reads.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the list is now empty;
                            // for example, adding one FileExport handler and removing it again
                            // releases the connection point.
                            if (count == 1)
                            {
                                // Releasing and nulling both fields returns the provider to its
                                // state before the first add.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_FileExport, but the handler goes into the sink's DealStampEnd slot;
        /// the other four slots stay null, so this sink ignores those events.
        /// </summary>
        public void add_DealStampEnd(_DGalnoRaAxExEvents_DealStampEndEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DGalnoRaAxExEvents_SinkHelper helper = new _DGalnoRaAxExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DealStampEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_DealStampEnd(_DGalnoRaAxExEvents_DealStampEndEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Sinks created for the other events share this list but have a null
                        // DealStampEnd slot, so they are skipped here.
                        if (helper.m_DealStampEndDelegate != null && helper.m_DealStampEndDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_DealStamp(_DGalnoRaAxExEvents_DealStampEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DGalnoRaAxExEvents_SinkHelper helper = new _DGalnoRaAxExEvents_SinkHelper();
                int cookie = 0;
                // This sink adds to the shared list, so the connection point stays held while any
                // handler of any of the five events remains.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DealStampDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_DealStamp(_DGalnoRaAxExEvents_DealStampEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (helper.m_DealStampDelegate != null && helper.m_DealStampDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The release depends on the whole shared list being empty, not just
                            // on the DealStamp sinks being gone.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_PdfClick(_DGalnoRaAxExEvents_PdfClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DGalnoRaAxExEvents_SinkHelper helper = new _DGalnoRaAxExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The sink's PdfClick method hands this handler the three integers from the event.
                helper.m_PdfClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_PdfClick(_DGalnoRaAxExEvents_PdfClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (helper.m_PdfClickDelegate != null && helper.m_PdfClickDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_UnStampEvent(_DGalnoRaAxExEvents_UnStampEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DGalnoRaAxExEvents_SinkHelper helper = new _DGalnoRaAxExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_UnStampEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_UnStampEvent(_DGalnoRaAxExEvents_UnStampEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (helper.m_UnStampEventDelegate != null && helper.m_UnStampEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie saved at Advise time detaches only this sink; the other
                            // sinks keep receiving events.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _DGalnoRaAxExEvents_EventProvider(object connectionPointContainer)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer; no connection point is looked up until the first handler
            // is added.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
