/*
 * Shared base of the remote PD exceptions; it passes the inner exception on to EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs.Base
{
    public class RemotePDsBaseException : EntityException
    {
        public RemotePDsBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
