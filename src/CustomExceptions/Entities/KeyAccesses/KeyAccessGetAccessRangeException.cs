/*
 * Key access exception with no data of its own, wrapping an optional inner exception.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessGetAccessRangeException : KeyAccessesBaseException
    {
        public KeyAccessGetAccessRangeException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
