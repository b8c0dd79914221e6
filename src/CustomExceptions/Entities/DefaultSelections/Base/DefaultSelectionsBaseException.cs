/*
 * Base for the default selections exceptions; passes the required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.DefaultSelections.Base
{
    public class DefaultSelectionsBaseException : EntityException
    {
        public DefaultSelectionsBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
