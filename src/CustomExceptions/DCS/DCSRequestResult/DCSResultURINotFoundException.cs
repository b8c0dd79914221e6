/*
 * Request-result exception for a URI that was not found. Without arguments it passes error code 0
 * and an empty reason, and otherwise it hands the given code, reason and inner exception to the
 * base.
 */
using CustomExceptions.DCS.DCSRequestResult.Base;

namespace CustomExceptions.DCS.DCSRequestResult
{
	public class DCSResultURINotFoundException : DCSRequestResultBaseException
    {
        #region Constructors

        public DCSResultURINotFoundException(System.Exception innerException = null)
            : base(0, "", innerException)
        {
        }

        public DCSResultURINotFoundException(int errorCode, string reason, System.Exception innerException = null)
            : base(errorCode, reason, innerException)
        {
        }

        #endregion // Constructors
    }
}
