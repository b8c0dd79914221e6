/*
 * Backup state: last success and failure times, failure code and status, with Clone, CopyTo and
 * OnChanged.
 */
using System.ComponentModel;

using Types.Entities.Misc;

namespace Interfaces.Entities.Misc.System
{
    public interface ISystemBackupInformation
    {
        /// <summary>
        /// global:: is needed because inside this namespace a bare System resolves to
        /// Interfaces.Entities.Misc.System.
        /// </summary>
        global::System.DateTime LastBackupDateTime { set; get; }
        global::System.DateTime LastFailedBackupAttemptDateTime { set; get; }
        int LastFailedBackupAttemptResultCode { set; get; }
        BackupRequestStatus Status { set; get; }

        ISystemBackupInformation Clone();
        void CopyTo(ISystemBackupInformation target);

        event PropertyChangedEventHandler OnChanged;
    }
}
