/*
 * Shared parent for the key exceptions; it just hands the inner exception to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Keys.Base
{
    public class KeysBaseException : EntityException
    {
        public KeysBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
