/*
 * Exception type under CLIQAPICLIQException; the single constructor forwards an optional inner
 * exception, null when omitted, to the base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQSoftwareTypeNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQSoftwareTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
