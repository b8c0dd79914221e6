namespace CustomExceptions.Certificates
{

    #region Namespaces

    using System;

    using CustomExceptions.Certificates.Base;

    #endregion
    //
    /// <summary>
    /// The exception that is thrown when Client and Server are note authenticated.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CertificateClientAndServerNotAuthenticatedException : CertificateException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="CertificateClientAndServerNotAuthenticatedException"/> class.
        /// </summary>
        //
        public CertificateClientAndServerNotAuthenticatedException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
