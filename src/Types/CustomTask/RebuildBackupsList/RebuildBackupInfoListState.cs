/*
 * Progress state of a backup-list rebuild task, with None at zero.
 */
namespace Types.CustomTask.RebuildBackupsList
{
    public enum RebuildBackupInfoListState
    {
        None = 0,
        Pending = 1,
        Processing = 2,
        // Other names the callers use.
        Completed = 3,
        InProgress = 4,
        NotStarted = 5,
    }
}
