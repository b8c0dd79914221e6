/*
 * Exception type under CLIQAPICLIQException with no members of its own; its constructor passes an
 * optional inner exception, default null, to the base.
 */
using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQProgrammingModeNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQProgrammingModeNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
