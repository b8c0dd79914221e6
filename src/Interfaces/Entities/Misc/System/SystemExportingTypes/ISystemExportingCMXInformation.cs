/*
 * Holds CMX export details for a system: user, time, version, publishing request status and a
 * numeric result code, with Clone, CopyTo and an OnChanged event.
 */
namespace Interfaces.Entities.Misc.System.SystemExportingTypes
{
    using global::System;
    using global::System.ComponentModel;

    using Types.Entities.Misc;

    public interface ISystemExportingCMXInformation
    {
        string Username { get; set; }

        DateTime DateTime { get; set; }

        int Version { get; set; }

        PublishingRequestStatus Status { get; set; }

        int ResultCode { get; set; }

        ISystemExportingCMXInformation Clone();
        void CopyTo(ISystemExportingCMXInformation target);

        event PropertyChangedEventHandler OnChanged;
   
    }
}
