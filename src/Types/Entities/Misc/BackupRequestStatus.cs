/*
 * Status of a backup request, with None at zero; the states run to nine and the callers' names
 * from ten to nineteen, so Done at three and Completed at seventeen are different values, and a
 * check for one misses the other.
 */
namespace Types.Entities.Misc
{
    public enum BackupRequestStatus
    {
        None = 0,
        Pending = 1,
        Processing = 2,
        Done = 3,
        Failed = 4,
        Restoring = 5,
        Canceled = 6,
        RestoredSystem = 7,
        Preparing = 8,
        WaitingBackupKey = 9,
        // Other names the callers use.
        Executing = 10,
        NotStarted = 11,
        CheckingPermissionExternalBackup = 12,
        WaitingForConnection = 13,
        ConnectionFailed = 14,
        Backuping = 15,
        BackupInterrupted = 16,
        Completed = 17,
        Available = 18,
        OnProcess = 19,
    }
}
