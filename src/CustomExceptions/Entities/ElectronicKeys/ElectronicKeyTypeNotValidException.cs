/*
 * Carries an electronic key type that failed validation, and ToString reports it through
 * ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyTypeNotValidException : ElectronicKeysBaseException
    {
        /// <summary>
        /// 255 is both the field default and the value ToString skips. Only the byte constructor
        /// with a type other than 255 adds the type to the text.
        /// </summary>
        private byte _ElectronicKeyType = 255;

        public ElectronicKeyTypeNotValidException(Exception innerException = null) : base(innerException) { }

        public ElectronicKeyTypeNotValidException(byte electronicKeyType, Exception innerException = null) : base(innerException)
        {
            _ElectronicKeyType = electronicKeyType;
        }

        public byte ElectronicKeyType { get { return _ElectronicKeyType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (ElectronicKeyType != 255)
            {
                eD.AddCustomData("Electronic Key Type = " + ElectronicKeyType.ToString());
            }

            return eD.ToString();
        }
    }
}
