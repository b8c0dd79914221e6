/*
 * Request-result exception for a bad request. Without arguments it passes error code 0 and an
 * empty reason, and otherwise it hands the given code, reason and inner exception to the base.
 */
using CustomExceptions.DCS.DCSRequestResult.Base;

namespace CustomExceptions.DCS.DCSRequestResult
{
    public class DCSResultBadRequestException : DCSRequestResultBaseException
    {
        #region Constructors

        public DCSResultBadRequestException(System.Exception innerException = null)
            : base(0, "", innerException)
        {
        }

        public DCSResultBadRequestException(int errorCode, string reason, System.Exception innerException = null)
            : base(errorCode, reason, innerException)
        {
        }

        #endregion // Constructors
    }
}
