/*
 * Wraps a single ISystemExportingCMXInformation object with Clone, CopyTo and OnChanged.
 */
using System.ComponentModel;

using Interfaces.Entities.Misc.System.SystemExportingTypes;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemExportingInformation
    {
        // Identity.
        ISystemExportingCMXInformation ExportingInformation_CMX { set; get; }

        // Methods.
        ISystemExportingInformation Clone();
        void CopyTo(ISystemExportingInformation target);

        // Event
        event PropertyChangedEventHandler OnChanged;
    }
}
