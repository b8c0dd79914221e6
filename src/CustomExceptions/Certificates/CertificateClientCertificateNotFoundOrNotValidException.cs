namespace CustomExceptions.Certificates
{

    #region Namespaces

    using System;

    using CustomExceptions.Certificates.Base;
    #endregion
    //
    /// <summary>
    /// The exception that is thrown when Client Certificate is not found or is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CertificateClientCertificateNotFoundOrNotValidException : CertificateException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CertificateClientCertificateNotFoundOrNotValidException"/> class.
        /// </summary>
        //
        public CertificateClientCertificateNotFoundOrNotValidException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
