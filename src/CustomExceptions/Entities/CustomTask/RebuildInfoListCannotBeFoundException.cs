/*
 * Payload-free custom task exception for a rebuild info list that cannot be found; the inner
 * exception is optional.
 */
using CustomExceptions.Entities.Base;
using CustomExceptions.Entities.CustomTask.Base;
using System;

namespace CustomExceptions.Entities.CustomTask
{
    public class RebuildInfoListCannotBeFoundException : CustomTaskBaseException
    {
        public RebuildInfoListCannotBeFoundException (Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
