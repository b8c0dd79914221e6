namespace CustomExceptions.Certificates
{

    #region Namespaces

    using System;

    using CustomExceptions.Certificates.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a certificate ID is not found.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CertificateIDNotFoundException : CertificateException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CertificateIDNotFoundException"/> class.
        /// </summary>
        //
        public CertificateIDNotFoundException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
