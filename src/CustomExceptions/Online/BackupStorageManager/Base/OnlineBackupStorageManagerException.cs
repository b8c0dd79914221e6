namespace CustomExceptions.Online.BackupStorageManager.Base {

    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineBackupStorageManagerException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineBackupStorageManagerException(System.Exception innerException)
            : base(innerException) {
        }
    }
}
