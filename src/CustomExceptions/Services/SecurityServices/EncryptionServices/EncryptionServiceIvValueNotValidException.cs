/*
 * Encryption exception that keeps an IV byte array and mentions it in its text.
 */
using System;
using CustomExceptions.Services.SecurityServices.Base;

namespace CustomExceptions.Services.SecurityServices.EncryptionServices
{
    public class EncryptionServiceIvValueNotValidException : SecurityServicesBaseException
    {
        #region Variables
        private byte[] _ParameterValue;
        #endregion

        public EncryptionServiceIvValueNotValidException(byte[] paramValue, Exception innerException = null) : base(innerException)
        {
            // The array reference is stored, not copied, so later changes by the caller show
            // through ParameterValue.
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

            // An array's ToString gives its type name "System.Byte[]", not the bytes, and a null
            // array makes this line throw.
            builder.AddCustomData("ParameterValue = " + ParameterValue.ToString());

            return builder.ToString();
        }
    }
}
