/*
 * Base for the CLIQ exceptions below; forwards the required inner exception argument to
 * EntityException.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.CLIQ.Base
{
    public class EntitiesCLIQException : EntityException
    {
        public EntitiesCLIQException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
