/*
 * Family base for random modifier manager errors; unlike the subclass constructors, its
 * constructor needs an explicit inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.RandomModifiers.Base
{
    public class CLIQAPIRandomModifiersManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
