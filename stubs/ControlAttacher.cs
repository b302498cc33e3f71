namespace Stubs
{
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Stands in for the host's part of attaching a control: on Windows, AxHost.AttachInterfaces
    /// puts the object GetOcx() returns into the wrapper's ocx field. Mono's AxHost has no COM and
    /// never does it, so the example and the tests hand the control object in here.
    /// </summary>
    public static class ControlAttacher
    {
        /// <summary>
        /// Sets the wrapper's ocx field to the control object; an object that is not of the field's
        /// interface type is refused with ArgumentException.
        /// </summary>
        public static void Attach(AxHost host, object control)
        {
            FieldInfo field = host.GetType().GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
            field.SetValue(host, control);
        }
    }
}
