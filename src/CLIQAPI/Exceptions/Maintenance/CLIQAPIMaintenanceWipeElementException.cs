/*
 * Maintenance exception with no payload; its null default lets it be thrown without a cause even
 * though the base requires the argument.
 */
using CLIQAPI.Exceptions.Maintenance.Base;

namespace CLIQAPI.Exceptions.Maintenance
{
    public class CLIQAPIMaintenanceWipeElementException : CLIQAPIMaintenanceException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIMaintenanceWipeElementException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
