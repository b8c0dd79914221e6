/*
 * Request-result exception for an unsupported media type. The parameterless constructor passes
 * error code 0 and an empty reason, and the other constructor forwards the caller-supplied code,
 * reason and inner exception.
 */
using CustomExceptions.DCS.DCSRequestResult.Base;

namespace CustomExceptions.DCS.DCSRequestResult
{
	public class DCSResultUnsupportedMediaTypeException : DCSRequestResultBaseException
    {
        #region Constructors

        public DCSResultUnsupportedMediaTypeException(System.Exception innerException = null)
            : base(0, "", innerException)
        {
        }

        public DCSResultUnsupportedMediaTypeException(int errorCode, string reason, System.Exception innerException = null)
            : base(errorCode, reason, innerException)
        {
        }

        #endregion // Constructors
    }
}
