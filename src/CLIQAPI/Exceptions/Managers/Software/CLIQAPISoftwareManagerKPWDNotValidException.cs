/*
 * Software manager exception that differs from the KPWD not-found variant by type alone and
 * carries an optional inner exception.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Managers.Software.Base;

namespace CLIQAPI.Exceptions.Managers.Software
{
    public class CLIQAPISoftwareManagerKPWDNotValidException : CLIQAPISoftwareManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISoftwareManagerKPWDNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }



}
