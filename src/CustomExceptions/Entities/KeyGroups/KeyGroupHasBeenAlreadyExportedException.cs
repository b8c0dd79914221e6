/*
 * Key-group exception with no data; its single constructor takes an optional inner exception, null
 * by default, and passes it on.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupHasBeenAlreadyExportedException : KeyGroupsBaseException
    {
        #region CONSTRUCTORS

        public KeyGroupHasBeenAlreadyExportedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
