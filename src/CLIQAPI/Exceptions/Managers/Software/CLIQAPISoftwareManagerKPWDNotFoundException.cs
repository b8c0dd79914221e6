/*
 * Software manager exception identified only by type; it records no KPWD value, only an optional
 * inner exception.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Managers.Software.Base;

namespace CLIQAPI.Exceptions.Managers.Software
{
    public class CLIQAPISoftwareManagerKPWDNotFoundException : CLIQAPISoftwareManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISoftwareManagerKPWDNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
