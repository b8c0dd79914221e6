/*
 * Base for the cylinder exceptions; forwards the required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Cylinders.Base
{
    public class CylindersBaseException : EntityException
    {
        public CylindersBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
