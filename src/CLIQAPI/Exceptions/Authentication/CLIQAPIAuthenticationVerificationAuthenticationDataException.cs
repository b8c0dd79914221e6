/*
 * Exception type deriving from CLIQAPICLIQException with no added state; the single constructor
 * forwards an optional inner exception, which defaults to null, to the base class.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.Authentication
{
    public class CLIQAPIAuthenticationVerificationAuthenticationDataException : CLIQAPICLIQException
    {
        public CLIQAPIAuthenticationVerificationAuthenticationDataException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
