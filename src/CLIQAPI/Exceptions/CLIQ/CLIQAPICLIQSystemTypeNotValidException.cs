/*
 * Exception type under CLIQAPICLIQException that adds no fields and hands an optional inner
 * exception, default null, to its base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQSystemTypeNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQSystemTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
