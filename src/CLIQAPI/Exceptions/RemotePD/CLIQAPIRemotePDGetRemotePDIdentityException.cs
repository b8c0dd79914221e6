/*
 * Remote PD exception that can carry an error code, stored in CLIQAPIRemotePDException and
 * formatted by ToString.
 */
using CLIQAPI.RemotePD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.RemotePD
{
    public class CLIQAPIRemotePDGetRemotePDIdentityException : CLIQAPIRemotePDException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRemotePDGetRemotePDIdentityException(System.Exception innerException = null) 
        :
        base(innerException)
        {

        }


        /// <summary>
        /// Use this overload to attach a code; the inner exception stays optional.
        /// </summary>
        public CLIQAPIRemotePDGetRemotePDIdentityException(int errorCode, System.Exception innerException = null)
        :
        base(innerException, errorCode)
        {

        }


        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Skips the code line when ErrorCode is 0, so 7 prints "ErrorCode = 7" and 0 prints
            // only the base data.
            if (ErrorCode != 0)
            {
                exceptionData.AddCustomData("ErrorCode = " + ErrorCode.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
