/*
 * Payload-free exception for backup lists that cannot be created; it only forwards an optional
 * inner exception, null by default.
 */
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask.RebuildBackupsList
{
    public class CustomTaskRebuildBackupListsCannotBeCreatedException : CustomTaskBaseException
    {
        public CustomTaskRebuildBackupListsCannotBeCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
