/*
 * DCS exception for a certificate that was not found. The parameterless constructor records error
 * code 0, and the other constructor passes a caller-supplied code and inner exception to
 * DCSBaseException.
 */
using CustomExceptions.DCS.Base;

namespace CustomExceptions.DCS
{
    public class DCSCertificateNotFoundExceptionException : DCSBaseException
    {
        #region Constructors

        public DCSCertificateNotFoundExceptionException(System.Exception innerException = null)
            : base(0, innerException)
        {
        }

        public DCSCertificateNotFoundExceptionException(int errorCode, System.Exception innerException = null)
            : base(errorCode, innerException)
        {
        }

        #endregion // Constructors
    }
}
