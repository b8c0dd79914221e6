/*
 * Payload-free exception for a backup list rebuild already in progress; the inner exception is
 * optional and defaults to null.
 */
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask.RebuildBackupsList
{
    public class CustomTaskRebuildBackupListAlreadyInProgressException : CustomTaskBaseException
    {
        public CustomTaskRebuildBackupListAlreadyInProgressException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
