/*
 * Kinds of custom task; RebuildBackupList is the only one besides Unknown.
 */
namespace Types.CustomTask
{
    public enum TaskType
    {
        Unknown = 0,
        RebuildBackupList = 1
    }
}
