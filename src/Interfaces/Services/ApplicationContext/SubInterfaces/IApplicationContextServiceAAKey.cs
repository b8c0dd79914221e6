/*
 * Exposes a settable PIN/PUK list result together with a PropertyChanged-style event for change
 * notification.
 */
using Interfaces.FixedReports;
using System.ComponentModel;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceAAKey
    {
        IPinPukListResult PinPukListResult { get; set; }

        event PropertyChangedEventHandler OnChanged;
    }
}
