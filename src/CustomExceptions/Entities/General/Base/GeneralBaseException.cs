/*
 * Common base for general errors, handing its required inner exception to EntityException.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.General.Base
{
    public class GeneralBaseException : EntityException
    {
        public GeneralBaseException(Exception innerException) :
            base(innerException)
        { }
    }
}
