/*
 * Exception type under CLIQAPIACKException; its one constructor passes an optional inner
 * exception, null by default, to the base.
 */
using CLIQAPI.ACKs.Base;
using System;

namespace CLIQAPI.Exceptions.ACKs
{
    public class CLIQAPIACKElementNotPresentException : CLIQAPIACKException
    {
        public CLIQAPIACKElementNotPresentException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
