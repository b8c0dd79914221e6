namespace CustomExceptions.Online.SecureServer.Backups {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSecureServerBackupRequestsRequestNotFoundException : CustomExceptions.Online.SecureServer.Base.OnlineSecureServerException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSecureServerBackupRequestsRequestNotFoundException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
