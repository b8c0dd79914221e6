/*
 * Common base of the local PD exceptions; it forwards its inner exception to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.LocalPDs.Base
{
    public class LocalPDsBaseException : EntityException
    {
        public LocalPDsBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
