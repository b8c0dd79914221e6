/*
 * An Exception subclass with parameterless, message-only and inner-exception-only constructors.
 */
using System;

namespace CustomExceptions.Online.Base
{
    public class OnlineException : Exception
    {
        public OnlineException() { }
        public OnlineException(string message) : base(message) { }
        /// <summary>
        /// Passes an empty message string along with the wrapped exception.
        /// </summary>
        public OnlineException(Exception innerException) : base("", innerException) { }
    }
}
