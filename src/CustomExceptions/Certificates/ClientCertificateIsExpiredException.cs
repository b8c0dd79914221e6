namespace CustomExceptions.Certificates
{

    #region Namespaces

    using System;

    using CustomExceptions.Certificates.Base;

    #endregion
    //
    /// <summary>
    /// The exception that is thrown when client certificate is expired.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ClientCertificateIsExpiredException : CertificateException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ClientCertificateIsExpiredException"/> class.
        /// </summary>
        //
        public ClientCertificateIsExpiredException(Exception? innerException = null) :
            base(innerException) { }
        #endregion
    }
}
