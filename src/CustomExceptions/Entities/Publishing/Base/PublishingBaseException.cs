/*
 * Common base of the publishing exceptions; it forwards the inner exception unchanged to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Publishing.Base
{
    public class PublishingBaseException : EntityException
    {
        public PublishingBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
