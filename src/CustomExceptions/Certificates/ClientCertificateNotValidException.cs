/*
 * Error for an invalid client certificate, catchable as the certificate base type.
 */
using CustomExceptions.Certificates.Base;
using System;

namespace CustomExceptions.Certificates
{
    public class ClientCertificateNotValidException : CertificateException
    {
        /// <summary>
        /// Unlike the base's one-argument constructor, an omitted message stays null rather than
        /// empty.
        /// </summary>
        public ClientCertificateNotValidException(string message=null, Exception innerException = null) : base(message, innerException) { }
    }
}
