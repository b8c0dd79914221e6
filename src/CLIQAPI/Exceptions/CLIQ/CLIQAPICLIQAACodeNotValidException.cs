/*
 * Exception type under CLIQAPICLIQException; its one constructor hands an optional inner
 * exception, null by default, to the base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQAACodeNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQAACodeNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
