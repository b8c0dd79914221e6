/*
 * Base type for the collection exceptions; hands its required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Collections.Base
{
    public class CollectionsException : EntityException
    {
        public CollectionsException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
