/*
 * Local PD exception with no fields, paired with the read-time variant and told apart from it by
 * type.
 */
using System;
using IxteTor;
using CLIQAPI.LocalPD.Base;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception : CLIQAPILocalPDException
    {
        public CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }


}
