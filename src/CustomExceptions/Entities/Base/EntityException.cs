/*
 * Wraps another exception as its inner exception and leaves its own message empty.
 */
namespace CustomExceptions.Entities.Base
{
    using global::System;
    public class EntityException : Exception
    {
        public EntityException(Exception innerException) : base(message: "", innerException: innerException) {}
    }
}
