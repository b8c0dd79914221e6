/*
 * Key access exception with no fields of its own, only an optional inner exception passed to the
 * base.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesOperationNotImplementedException : KeyAccessesBaseException
    {
        public KeyAccessesOperationNotImplementedException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
