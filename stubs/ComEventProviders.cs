namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Stands in for the runtime's part of COM events: for a COM object, the runtime creates the
    /// provider that an _Event interface's ComEventInterface attribute names, handing it the
    /// object as its connection point container. Mono has no COM, so this does it for a control
    /// object.
    /// </summary>
    public static class ComEventProviders
    {
        /// <summary>
        /// Creates the event provider named by TEvent's ComEventInterface attribute for the control.
        /// </summary>
        public static TEvent Create<TEvent>(object control)
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvent), typeof(ComEventInterfaceAttribute));
            return (TEvent)Activator.CreateInstance(attribute.EventProvider, new object[] { control });
        }
    }
}
