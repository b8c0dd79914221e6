/*
 * Local PD exception with no fields; its constructor forwards an optional inner exception to
 * CLIQAPILocalPDException.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDVersionNotValidException : CLIQAPILocalPDException
    {
        public CLIQAPILocalPDVersionNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }


}
