using IxteTor;
using System;

namespace CLIQAPI.Exceptions.Base
{
    /// <summary>
    /// Root of the CLIQAPI exception family; subclasses pass only the inner exception (it may be
    /// null) and report through ExceptionData.
    /// </summary>
    public class CLIQAPIException : Exception
    {
        public CLIQAPIException(Exception innerException) : base("", innerException)
        {
        }

        public override string ToString()
        {
            return new ExceptionData(this).ToString();
        }
    }
}
