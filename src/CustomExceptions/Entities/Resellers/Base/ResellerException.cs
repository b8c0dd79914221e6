/*
 * Base of the reseller exceptions; it forwards the inner exception to EntityException unchanged.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Resellers.Base
{
    public class ResellerException : EntityException
    {
        public ResellerException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
