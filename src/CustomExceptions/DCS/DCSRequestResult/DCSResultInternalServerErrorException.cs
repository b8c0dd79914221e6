/*
 * Request-result exception for an internal server error. Without arguments it passes error code 0
 * and an empty reason, and otherwise it hands the supplied code, reason and inner exception to the
 * base.
 */
using CustomExceptions.DCS.DCSRequestResult.Base;

namespace CustomExceptions.DCS.DCSRequestResult
{
	public class DCSResultInternalServerErrorException : DCSRequestResultBaseException
    {
        #region Constructors

        public DCSResultInternalServerErrorException(System.Exception innerException = null)
            : base(0, "", innerException)
        {
        }

        public DCSResultInternalServerErrorException(int errorCode, string reason, System.Exception innerException = null)
            : base(errorCode, reason, innerException)
        {
        }

        #endregion // Constructors
    }
}
