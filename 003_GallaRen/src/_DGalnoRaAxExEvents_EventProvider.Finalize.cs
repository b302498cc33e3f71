namespace GallaRen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Cleanup part of the event provider.
    /// </summary>
    internal sealed partial class _DGalnoRaAxExEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, then nulls both
        /// fields as the last remove does, so a later remove finds nothing and a later add calls
        /// Init again. Dispose calls it directly; like a finalizer it must not throw, so any
        /// failure is swallowed.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            _DGalnoRaAxExEvents_SinkHelper helper = (_DGalnoRaAxExEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
