/*
 * Exception type under CLIQAPICLIQException that adds no fields; its constructor passes an
 * optional inner exception, null when omitted, to the base constructor.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.Authentication
{
    public class CLIQAPIAuthenticationRequestAuthenticationDataException : CLIQAPICLIQException
    {
        public CLIQAPIAuthenticationRequestAuthenticationDataException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
