/*
 * Signals a key-access failure with no extra data; it only forwards an optional inner exception,
 * which defaults to null.
 */
using CustomExceptions.Entities.KeyAccesses.Base;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    public class KeyAccessesFullAccessesNotAllowedDynamicKeysInExtensionException : KeyAccessesBaseException
    {
        #region CONSTRUCTORS

        public KeyAccessesFullAccessesNotAllowedDynamicKeysInExtensionException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
