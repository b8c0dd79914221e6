/*
 * Exception that stores a UInt16 off timeout and always appends "Off Timeout = n" to the
 * ExceptionData text in ToString.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDOffTimeoutNotValidException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private UInt16 _OffTimeout;


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDOffTimeoutNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


        /// <summary>
        /// Sets _OffTimeout; the constructor that takes only an inner exception keeps it at 0.
        /// </summary>
        public CLIQAPILocalPDOffTimeoutNotValidException(UInt16 offTimeout, System.Exception innerException = null)
        :
        base(innerException)
        {
            _OffTimeout = offTimeout;
        }


        // Public properties ----------------------------------------------------------------------
        public UInt16 OffTimeout
        {
            get
            {
                return this._OffTimeout;
            }
        }


        /// <summary>
        /// There is no zero check here, so an exception created without a timeout prints "Off
        /// Timeout = 0" rather than omitting the line.
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);
            exceptionData.AddCustomData("Off Timeout = " + OffTimeout.ToString());
            return exceptionData.ToString();
        }
    }
}
