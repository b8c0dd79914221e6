/*
 * Exception that keeps a byte baud rate and mentions it in ToString only when it is nonzero; the
 * rest of the text comes from ExceptionData.
 */
using System;
using IxteTor;
using CLIQAPI.LocalPD.Base;


namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDBaudrateNotValidException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private byte _Baudrate;


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDBaudrateNotValidException(byte baudrate, System.Exception innerException = null)
        :
        base(innerException)
        {
            this._Baudrate = baudrate;
        }


        /// <summary>
        /// Leaves _Baudrate at 0, which ToString treats as no value.
        /// </summary>
        public CLIQAPILocalPDBaudrateNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {
        }


        // Public properties ----------------------------------------------------------------------
        public byte Baudrate
        {
            get
            {
                return _Baudrate;
            }
        }


        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Zero means absent here, so a value of 0 passed to the first constructor is also left
            // out: 9 prints "Baud rate = 9" and 0 prints nothing extra.
            if (Baudrate != 0)
            {
                exceptionData.AddCustomData("Baud rate = " + Baudrate.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
