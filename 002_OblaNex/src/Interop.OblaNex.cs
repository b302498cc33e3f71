/*
 * Provides the plumbing for receiving COM connection-point events: a sink helper that carries a
 * connection cookie, and a provider that wraps a COM object's connection-point container. The
 * constructor stores the container, and Init then looks up the connection point for a fixed
 * interface GUID and creates an empty sink list. Init must run before either of these is used.
 */
namespace OblaNex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public  sealed class _DKTSOFEvents_SinkHelper : _DKTSOFEvents
    {
        
        /// <summary>
        /// Holds the cookie that identifies this sink's connection, starting at zero.
        /// </summary>
        public int m_dwCookie;
        
        internal _DKTSOFEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    internal sealed class _DKTSOFEvents_EventProvider : _DKTSOFEvents_Event, System.IDisposable
    {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            // Declaration and initialization of locals
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid tmp_const_0 = new System.Guid(new byte[] { 91, 211, 218, 40, 140, 157, 168, 64, 148, 218, 243, 198, 180, 132, 236, 73 });
            
            // Actual code
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_const_0, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _DKTSOFEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Calls the protected object.Finalize on this instance through reflection, since it
            // cannot be called directly.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
