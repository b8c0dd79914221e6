/*
 * Exception type under CLIQAPIACKException that adds no state and hands an optional inner
 * exception, default null, to its base.
 */
using CLIQAPI.ACKs.Base;
using System;

namespace CLIQAPI.Exceptions.ACKs
{
    public class CLIQAPIACKUnknownCommandCodeException : CLIQAPIACKException
    {
        public CLIQAPIACKUnknownCommandCodeException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
