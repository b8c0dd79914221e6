/*
 * A restore request's time and BackupRequestStatus, the status type ISystemBackupInformation also
 * uses, with Clone, CopyTo and OnChanged.
 */
using System;
using System.ComponentModel;

using Types.Entities.Misc;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemRestoreInformation
    {
        DateTime RequestedDateTime { set; get; }
        BackupRequestStatus Status { set; get; }

        ISystemRestoreInformation Clone();
        void CopyTo(ISystemRestoreInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
