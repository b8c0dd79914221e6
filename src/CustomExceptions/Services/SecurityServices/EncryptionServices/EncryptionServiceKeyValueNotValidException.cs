/*
 * Encryption exception that stores a key byte array and adds a line for it to the ExceptionData
 * text.
 */
using System;
using CustomExceptions.Services.SecurityServices.Base;

namespace CustomExceptions.Services.SecurityServices.EncryptionServices
{
    public class EncryptionServiceKeyValueNotValidException : SecurityServicesBaseException
    {
        #region Variables
        private byte[] _ParameterValue;
        #endregion

        public EncryptionServiceKeyValueNotValidException(byte[] paramValue, Exception innerException = null) : base(innerException)
        {
            // Stored by reference, so the property returns the same array the caller passed.
            this._ParameterValue = paramValue;
        }

        #region Properties

        public byte[] ParameterValue
        {
            get
            {
                return _ParameterValue;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // This prints the array's type name, not its content, and throws if the array is null.
            builder.AddCustomData("ParameterValue = " + ParameterValue.ToString());

            return builder.ToString();
        }
    }
}
