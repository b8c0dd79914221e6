/*
 * Carries no data beyond the optional inner exception, which defaults to null and goes straight to
 * the key-access base type.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesRangeNotCreatedException : KeyAccessesBaseException
    {
        #region CONSTRUCTORS

        public KeyAccessesRangeNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
