/*
 * Remote PD exception without fields; the optional inner exception, null when omitted, is
 * forwarded to the base.
 */
using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    public class RemotePDHasBeenAlreadyExportedException : RemotePDsBaseException
    {
        #region CONSTRUCTORS

        public RemotePDHasBeenAlreadyExportedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
