/*
 * Group manager exception with no fields; catching CLIQAPIGroupsManagerException also catches it
 * and the does-not-exist variant.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Managers.Groups.Base;

namespace CLIQAPI.Exceptions.Managers.Groups
{
    public class CLIQAPIGroupsManagerGroupNotFoundException : CLIQAPIGroupsManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGroupsManagerGroupNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
