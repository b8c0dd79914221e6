/*
 * Remote PD exception that carries an optional integer error code in its base and lists it in
 * ToString unless it is 0.
 */
using CLIQAPI.RemotePD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.RemotePD
{
    public class CLIQAPIRemotePDGetRemotePDSerialNumberException : CLIQAPIRemotePDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRemotePDGetRemotePDSerialNumberException(System.Exception innerException = null) 
        :
        base(innerException)
        {

        }


        /// <summary>
        /// Hands both the code and the cause to the base, with the code second.
        /// </summary>
        public CLIQAPIRemotePDGetRemotePDSerialNumberException(int errorCode, System.Exception innerException = null)
        :
        base(innerException, errorCode)
        {

        }


        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // A nonzero code adds one line, such as "ErrorCode = 2"; 0 adds nothing.
            if (ErrorCode != 0)
            {
                exceptionData.AddCustomData("ErrorCode = " + ErrorCode.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
