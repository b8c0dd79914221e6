/*
 * Local PD exception with no data of its own; an optional inner exception goes to
 * CLIQAPILocalPDException.
 */
using CLIQAPI.LocalPD.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDCannotBeAutodetectedException : CLIQAPILocalPDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDCannotBeAutodetectedException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
