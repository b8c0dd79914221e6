/*
 * Key-group exception that holds no fields; its only constructor forwards an optional inner
 * exception, null by default, to the base.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupHasElectronicKeysAlreadyExportedException : KeyGroupsBaseException
    {
        #region CONSTRUCTORS

        public KeyGroupHasElectronicKeysAlreadyExportedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
