/*
 * File-services exception with no extra fields; its constructor only passes the optional inner
 * exception to FileServicesBaseException.
 */
using System;

using CustomExceptions.FileServices.Base;

namespace CustomExceptions.FileServices
{
    public class LoggerServiceConnectionNotOpened : FileServicesBaseException
    {
        #region Constructors

        public LoggerServiceConnectionNotOpened(Exception innerException = null) : base(innerException)
        {

        }

        #endregion
    }
}
