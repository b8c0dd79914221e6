/*
 * Holds no state of its own; the optional inner exception, null when omitted, is handed to the
 * key-group base type.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupHasElectronicKeysAlreadyProgrammedException : KeyGroupsBaseException
    {
        #region CONSTRUCTORS

        public KeyGroupHasElectronicKeysAlreadyProgrammedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
