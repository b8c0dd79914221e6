/*
 * Subtype of CLIQAPIGeneralException holding no module type value; its optional inner exception
 * defaults to null and goes to the base.
 */
using CLIQAPI.General.Base;
using System;

namespace CLIQAPI.Exceptions.General
{
    public class CLIQAPIGeneralSecurityModuleTypeNotSupportedException : CLIQAPIGeneralException
    {
        public CLIQAPIGeneralSecurityModuleTypeNotSupportedException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
