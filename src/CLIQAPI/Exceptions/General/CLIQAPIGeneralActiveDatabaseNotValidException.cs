/*
 * CLIQAPIGeneralException subtype with no fields; its constructor forwards an optional inner
 * exception, null when omitted, to the base.
 */
using CLIQAPI.General.Base;
using System;

namespace CLIQAPI.Exceptions.General
{
    public class CLIQAPIGeneralActiveDatabaseNotValidException : CLIQAPIGeneralException
    {
        public CLIQAPIGeneralActiveDatabaseNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
