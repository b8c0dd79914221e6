/*
 * Encryption exception that keeps both the key and the IV byte arrays. Each is stored by
 * reference, exposed read-only, and named in ToString in key-then-IV order.
 */
using System;
using CustomExceptions.Services.SecurityServices.Base;

namespace CustomExceptions.Services.SecurityServices.EncryptionServices
{
    public class EncryptionServiceKeyAndIvValueNotValidException : SecurityServicesBaseException
    {
        #region Variables
        private byte[] _ParameterKeyValue;
        private byte[] _ParameterIvValue;
        #endregion

        public EncryptionServiceKeyAndIvValueNotValidException(byte[] paramKeyValue,byte[] paramIvValue, Exception innerException = null) : base(innerException)
        {
            // Assignment keeps the caller's arrays with no copy made, so changes made after the
            // throw are visible here.
            this._ParameterKeyValue = paramKeyValue;
            this._ParameterIvValue = paramIvValue;
        }

        #region Properties

        public byte[] ParameterKeyValue
        {
            get
            {
                return _ParameterKeyValue;
            }
        }      
                
        public byte[] ParameterIvValue
        {
            get
            {
                return _ParameterIvValue;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Array ToString returns the type name, so both lines read "System.Byte[]". Either
            // array being null throws NullReferenceException.
            builder.AddCustomData("ParameterKeyValue = " + ParameterKeyValue.ToString());
            builder.AddCustomData("ParameterIvValue = " + ParameterIvValue.ToString());

            return builder.ToString();
        }
    }
}
