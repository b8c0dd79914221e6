/*
 * How a system was imported: program type, username and DateTime, the same first three fields as
 * ISystemCreationInformation, with Clone, CopyTo and OnChanged.
 */
using System;
using System.ComponentModel;

using Types.General;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemImportingInformation
    {
        // Identity.
        HistoricalProgramType ProgramType { set; get; }
        string Username { set; get; }
        DateTime DateTime { set; get; }

        // Methods.
        ISystemImportingInformation Clone();
        void CopyTo(ISystemImportingInformation target);

        // Event
        event PropertyChangedEventHandler OnChanged;
    }
}
