namespace Types.AuditEvents
{
    /// <summary>
    /// Every member has an explicit number, so a new event should take the next free value (31).
    /// Renumbering would change which event an existing number maps to. default(AuditEventType) is
    /// None, not Unknown.
    /// </summary>
    public enum AuditEventType
    {
        Unknown = -1,
        None = 0,
        Login = 1,
        OpenSystem = 2,
        OpenSystemByCYMENEX = 3,
        OpenSystemByIDCard = 4,
        CreateSystem = 5,
        DeleteSystem = 6,
        CloseSystem = 7,
        DeleteUser = 8,
        CreateUser = 9,
        LogOut = 10,
        CreateInstallation = 11,
        CreateTokenKey = 12,
        DeleteTokenKey = 13,
        RequestPublishSystem = 14,
        PublishRequestProcessed = 15,
        ProgramTokenKey = 16,
        ChangePINTokenKey = 17,
        RequestManualBackup = 18,
        RequestManualBackupProcessed = 19,
        RequestBackupFailed = 20,
        RequestRestoreBackup = 21,
        RequestRestoreBackupProcessed = 22,
        RequestRestoreBackupFailed = 23,
        StartReplacementProcess = 24,
        EndReplacementProcess = 25,
        StartPaperKeysProcess = 26,
        EndPaperKeysProcess = 27,
        RebuildBackupListStarted = 28,
        RebuildBackupListEnded = 29,

        /// <summary>
        /// This is the highest value so far, and it sits apart from the process start/end pairs
        /// above it.
        /// </summary>
        SetCardVersion = 30
    }
}
