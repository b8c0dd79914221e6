namespace CustomExceptions.Online.SecureServerCertificates {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSecureServerCertificatesClientCertificateNotFoundException : CustomExceptions.Online.SecureServerCertificates.Base.OnlineSecureServerCertificatesException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSecureServerCertificatesClientCertificateNotFoundException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
