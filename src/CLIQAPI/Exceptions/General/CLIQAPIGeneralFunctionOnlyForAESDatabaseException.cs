/*
 * Data-free CLIQAPIGeneralException subtype; the type alone marks this case, and an optional inner
 * exception is passed on.
 */
using CLIQAPI.General.Base;
using System;

namespace CLIQAPI.Exceptions.General
{
    public class CLIQAPIGeneralFunctionOnlyForAESDatabaseException : CLIQAPIGeneralException
    {
        public CLIQAPIGeneralFunctionOnlyForAESDatabaseException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
