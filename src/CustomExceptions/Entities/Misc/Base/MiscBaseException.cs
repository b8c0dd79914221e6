/*
 * Root of the miscellaneous exceptions; it forwards the inner exception to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Misc.Base
{
    public class MiscBaseException : EntityException
    {
        public MiscBaseException(global::System.Exception innerException)
            : base(innerException)
        {
        }
    }
}
