/*
 * Common base for key access errors, forwarding its required inner exception to EntityException.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.KeyAccesses.Base
{
    public class KeyAccessesBaseException : EntityException
    {
        public KeyAccessesBaseException(Exception innerException) :
            base(innerException)
        { }
    }
}
