/*
 * Exception that stores a byte address and reports it from ToString by adding an "Address = n"
 * line to an ExceptionData built from itself.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDAddressNotValidException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private byte _Address;


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDAddressNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


        /// <summary>
        /// Use this overload to record the value; the other constructor leaves _Address at its
        /// default of 0.
        /// </summary>
        public CLIQAPILocalPDAddressNotValidException(byte address, System.Exception innerException = null)
        :
        base(innerException)
        {
            this._Address = address;
        }


        // Public properties ----------------------------------------------------------------------
        public byte Address
        {
            get
            {
                return this._Address;
            }
        }


        /// <summary>
        /// Always appends the address line, even when the address is 0, so an exception built
        /// without an address prints "Address = 0".
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);
            exceptionData.AddCustomData("Address = " + Address.ToString());
            return exceptionData.ToString();
        }
    }
}
