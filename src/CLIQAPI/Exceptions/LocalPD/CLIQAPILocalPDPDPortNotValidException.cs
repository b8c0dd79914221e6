/*
 * Local PD exception with no fields; it is identified by type and forwards an optional inner
 * exception to CLIQAPILocalPDException.
 */
using System;
using IxteTor;
using CLIQAPI.LocalPD.Base;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDPDPortNotValidException : CLIQAPILocalPDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDPDPortNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
