/*
 * Local PD exception with no data, told apart from the write-time variant only by its class.
 */
using System;
using IxteTor;
using CLIQAPI.LocalPD.Base;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    /// <summary>
    /// Only the optional inner exception is passed to the base.
    /// </summary>
    public class CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception : CLIQAPILocalPDException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
