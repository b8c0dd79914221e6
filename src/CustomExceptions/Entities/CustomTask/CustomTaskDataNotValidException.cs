/*
 * Marker exception for invalid custom task data with no payload; the inner exception is optional
 * and defaults to null.
 */
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask
{
    public class CustomTaskDataNotValidException : CustomTaskBaseException
    {
        public CustomTaskDataNotValidException (Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
