using System.Windows.Controls;
using Interfaces.ClassFactory;

namespace Controls.Adorners.BusyAdorner
{
    /// <summary>
    /// Content control that a busy adorner covers; the start hands it the class factory.
    /// </summary>
    public class BusyAdornerContentControl : ContentControl
    {
        /// <summary>
        /// The class factory is a public static field to allow access from static methods
        /// (dependency injection).
        /// </summary>
        public static IClassFactory ClassFactory;
    }
}
