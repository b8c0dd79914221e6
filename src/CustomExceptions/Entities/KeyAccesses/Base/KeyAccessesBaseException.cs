/*
 * Groups the key-access exceptions under one type derived from EntityException and passes the
 * inner exception straight through.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses.Base
{
    public class KeyAccessesBaseException : EntityException
    {
        public KeyAccessesBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
