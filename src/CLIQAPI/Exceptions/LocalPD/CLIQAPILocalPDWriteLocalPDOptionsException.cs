/*
 * Counterpart of the read-options exception but a separate type, with only an optional inner
 * exception forwarded to the base.
 */
using System;
using IxteTor;
using CLIQAPI.LocalPD.Base;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDWriteLocalPDOptionsException : CLIQAPILocalPDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDWriteLocalPDOptionsException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
