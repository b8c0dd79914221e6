/*
 * Wraps an inner exception and sets an empty message string.
 */
using System;

namespace CustomExceptions.Managers.Base
{
    public class ManagersBaseException : Exception
    {
        public ManagersBaseException(Exception innerException) : base("", innerException)
        { }
    }
}
