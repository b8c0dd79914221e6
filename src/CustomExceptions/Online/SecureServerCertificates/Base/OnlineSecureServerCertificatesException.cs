namespace CustomExceptions.Online.SecureServerCertificates.Base {

    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineSecureServerCertificatesException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineSecureServerCertificatesException(System.Exception innerException)
            : base(innerException) {
        }
    }
}
