/*
 * Reports a rejected remote PD type byte and writes it under the label "Electronic Key Type",
 * unless it is the byte.MaxValue default.
 */
using CustomExceptions.Entities.RemotePDs.Base;
using System;

namespace CustomExceptions.Entities.RemotePDs
{
    public class RemotePDTypeNotValidException : RemotePDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// 255 stands for "not supplied", and the parameterless constructor keeps that value.
        /// </summary>
        private byte _RemotePDType = byte.MaxValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public RemotePDTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public RemotePDTypeNotValidException(byte remotePDType, Exception innerException = null)
            : base(innerException)
        {
            _RemotePDType = remotePDType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a value that represents the type of the remotepd that has an invalid value.
        /// </summary>
        public byte RemotePDType => _RemotePDType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // An explicit 255 is also skipped; a type of 3 yields "Electronic Key Type = 3".
            if (RemotePDType != byte.MaxValue)
                data.AddCustomData("Electronic Key Type = " + RemotePDType.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
