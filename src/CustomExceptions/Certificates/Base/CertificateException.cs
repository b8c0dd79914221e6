/*
 * Base for certificate errors, carrying an optional message and an optional cause.
 */
using System;

namespace CustomExceptions.Certificates.Base
{
    public class CertificateException : Exception
    {
        public CertificateException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// An omitted message becomes an empty string, and the cause defaults to null.
        /// </summary>
        public CertificateException(Exception innerException = null) : this(string.Empty, innerException) { }
    }
}
