/*
 * Exception type under CLIQAPICLIQException that adds no state and forwards an optional inner
 * exception, default null, to its base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQFCodeNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQFCodeNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
