/*
 * Request-result exception for a method that is not allowed. The parameterless constructor passes
 * error code 0 and an empty reason, and the other constructor forwards the caller's code, reason
 * and inner exception.
 */
using CustomExceptions.DCS.DCSRequestResult.Base;

namespace CustomExceptions.DCS.DCSRequestResult
{
	public class DCSResultMethodNotAllowedException : DCSRequestResultBaseException
    {
        #region Constructors

        public DCSResultMethodNotAllowedException(System.Exception innerException = null)
            : base(0, "", innerException)
        {
        }

        public DCSResultMethodNotAllowedException(int errorCode, string reason, System.Exception innerException = null)
            : base(errorCode, reason, innerException)
        {
        }

        #endregion // Constructors
    }
}
