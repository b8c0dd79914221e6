/*
 * Wraps another exception as the inner exception, so this exception's own message stays empty.
 */
namespace CustomExceptions.FileServices.Base
{
    using System;

    public class FileServicesBaseException : Exception
    {
        public FileServicesBaseException(Exception innerException) : base(message: "", innerException: innerException) {}    
    }
}
