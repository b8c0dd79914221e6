/*
 * Wraps another exception under an empty message, and builds its string form through
 * ExceptionData.
 */
using IxteTor;
using System;

namespace VELTEDOR.Exceptions.Base
{
    public class VELTEDORException : Exception
    {
        /// <summary>
        /// The message is always empty; the wrapped exception is kept as InnerException.
        /// </summary>
        public VELTEDORException(Exception innerException) : base("", innerException)
        {
        }

        public override string ToString()
        {
            return new ExceptionData(this).ToString();
        }
    }
}
