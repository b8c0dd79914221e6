namespace CustomExceptions.Certificates
{
    #region Namespaces

    using System;

    using CustomExceptions.Certificates.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when selecting only valid DCS certificates.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CertificateSelectValidDCSCertificatesException : CertificateException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CertificateSelectValidDCSCertificatesException"/> class.
        /// </summary>
        //
        public CertificateSelectValidDCSCertificatesException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
