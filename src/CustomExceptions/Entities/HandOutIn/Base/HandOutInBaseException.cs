/*
 * Common base for hand-out/in errors, forwarding its required inner exception to EntityException.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.HandOutIn.Base
{
    public class HandOutInBaseException : EntityException
    {
        public HandOutInBaseException(Exception innerException) :
            base(innerException)
        { }
    }
}
