namespace CustomExceptions.Online.BackupStorageManager {
    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineBackupStorageManagerBackupFileHashNotValidException : CustomExceptions.Online.BackupStorageManager.Base.OnlineBackupStorageManagerException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineBackupStorageManagerBackupFileHashNotValidException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
