/*
 * Records whether a user at an installation has a system in use and since when, with Clone, CopyTo
 * and an OnChanged event.
 */
namespace Interfaces.Entities.Misc.System
{
    using global::System;
    using global::System.ComponentModel;

    public interface ISystemUseInformation
    {
        int Ref_IDUser { get; set; }

        int Ref_IDInstallation { get; set; }

        bool InUse { get; set; }

        DateTime InUseSince { get; set; }

        ISystemUseInformation Clone();
        void CopyTo(ISystemUseInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
