/*
 * Exception type under CLIQAPICLIQException with no members of its own; the constructor only
 * forwards an optional inner exception to the base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.Authentication
{
    public class CLIQAPIAuthenticationPINLengthNotValidException : CLIQAPICLIQException
    {
        public CLIQAPIAuthenticationPINLengthNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
