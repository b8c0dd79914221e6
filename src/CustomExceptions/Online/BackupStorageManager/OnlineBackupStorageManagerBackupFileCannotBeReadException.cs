namespace CustomExceptions.Online.BackupStorageManager {
    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineBackupStorageManagerBackupFileCannotBeReadException : CustomExceptions.Online.BackupStorageManager.Base.OnlineBackupStorageManagerException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineBackupStorageManagerBackupFileCannotBeReadException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
