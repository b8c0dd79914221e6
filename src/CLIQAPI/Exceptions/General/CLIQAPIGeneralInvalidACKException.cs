/*
 * CLIQAPIGeneralException subtype without fields; nothing is stored but an optional inner
 * exception, null by default.
 */
using CLIQAPI.General.Base;
using System;

namespace CLIQAPI.Exceptions.General
{
    public class CLIQAPIGeneralInvalidACKException : CLIQAPIGeneralException
    {
        public CLIQAPIGeneralInvalidACKException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
