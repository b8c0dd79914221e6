/*
 * Describes who last updated a system, with which program type, when and at which version, and
 * offers Clone, CopyTo and an OnChanged event.
 */
namespace Interfaces.Entities.Misc.System
{
    using global::System;
    using global::System.ComponentModel;

    using Types.General;

    public interface ISystemUpdatingInformation
    {
        HistoricalProgramType ProgramType { get; set; }

        string Username { get; set; }

        DateTime DateTime { get; set; }

        int Version { get; set; }

        ISystemUpdatingInformation Clone();
        void CopyTo(ISystemUpdatingInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
