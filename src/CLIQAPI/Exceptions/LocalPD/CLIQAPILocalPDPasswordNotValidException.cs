/*
 * Carries no password or other detail, only an optional inner exception handed to
 * CLIQAPILocalPDException.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDPasswordNotValidException : CLIQAPILocalPDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDPasswordNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
