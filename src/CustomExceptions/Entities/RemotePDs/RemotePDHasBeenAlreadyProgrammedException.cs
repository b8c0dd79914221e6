/*
 * Holds nothing but the optional inner exception, which defaults to null and goes to the remote PD
 * base.
 */
using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    public class RemotePDHasBeenAlreadyProgrammedException : RemotePDsBaseException
    {
        #region CONSTRUCTORS

        public RemotePDHasBeenAlreadyProgrammedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
