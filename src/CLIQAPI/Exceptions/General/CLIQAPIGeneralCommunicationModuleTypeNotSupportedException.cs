/*
 * Subtype of CLIQAPIGeneralException that stores no module type; callers can omit the inner
 * exception, which then reaches the base as null.
 */
using CLIQAPI.General.Base;
using System;

namespace CLIQAPI.Exceptions.General
{
    public class CLIQAPIGeneralCommunicationModuleTypeNotSupportedException : CLIQAPIGeneralException
    {
        public CLIQAPIGeneralCommunicationModuleTypeNotSupportedException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
