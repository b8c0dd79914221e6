using CLIQAPI.CLIQ.Base;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    /// <summary>
    /// Raised when the CYMENEX length is not valid. The inner exception is optional and defaults to
    /// null.
    /// </summary>
    public class CLIQAPICLIQMKSLengthNotValidException : CLIQAPICLIQException
    {
        public CLIQAPICLIQMKSLengthNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
