/*
 * Common base for the electronic key exceptions; its constructor requires an inner exception
 * argument and passes it to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys.Base
{
    public class ElectronicKeysBaseException : EntityException
    {
        public ElectronicKeysBaseException(Exception innerException) : base(innerException) { }
    }
}
