/*
 * Root of the maintenance exceptions; unlike its subclasses, its constructor has no default, so an
 * inner exception argument (possibly null) must be passed.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.Maintenance.Base
{
    public class CLIQAPIMaintenanceException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIMaintenanceException(Exception innerException)
        :
        base(innerException)
        {

        }
    }
}
