/*
 * Common parent of the key-group exceptions; it forwards the inner exception to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups.Base
{
    public class KeyGroupsBaseException : EntityException
    {
        public KeyGroupsBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
