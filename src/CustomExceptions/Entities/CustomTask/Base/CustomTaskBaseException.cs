/*
 * Base for the custom task exceptions; passes the required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.CustomTask.Base
{
    public class CustomTaskBaseException : EntityException
    {
        public CustomTaskBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
