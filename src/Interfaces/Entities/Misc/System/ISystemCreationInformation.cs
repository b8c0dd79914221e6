/*
 * How a system was created: program type, username, DateTime and the creating installation ID,
 * with a get-only IsSystemCreated, Clone, CopyTo and OnChanged.
 */
using System;
using System.ComponentModel;

using Types.General;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemCreationInformation
    {
        // Identity.
        HistoricalProgramType ProgramType { set; get; }
        string Username { set; get; }
        DateTime DateTime { set; get; }
        int IDInstallationCreated { get; set; }

        bool IsSystemCreated { get; }

        ISystemCreationInformation Clone();
        void CopyTo(ISystemCreationInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
