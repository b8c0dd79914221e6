/*
 * Catching this type covers every manager exception family derived from it; its constructor needs
 * an explicit inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Managers.Base
{
    public class CLIQAPIManagersException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIManagersException(Exception innerException)
        :
        base(innerException)
        {

        }
    }
}
