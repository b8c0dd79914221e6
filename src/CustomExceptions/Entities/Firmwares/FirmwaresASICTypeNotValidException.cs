/*
 * Exception for a rejected firmware type byte, built on ElectronicProductsBaseException and
 * reporting the type through ExceptionData.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresASICTypeNotValidException : ElectronicProductsBaseException
    {
        /// <summary>
        /// Stays 0 when the constructor without a type is used.
        /// </summary>
        private byte _firmwareType;

        public FirmwaresASICTypeNotValidException(byte firmwareType, Exception innerException = null) : base(innerException)
        {
            _firmwareType = firmwareType;
        }

        public FirmwaresASICTypeNotValidException(Exception innerException = null) : base(innerException) { }

        public byte FirmwareType
        {
            get { return _firmwareType; }
        }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // A type of 0 is treated as not given; type 2 adds "FirmwareType = 2".
            if (this.FirmwareType != 0)
            {
                sData.AddCustomData("FirmwareType = " + this.FirmwareType.ToString());
            }

            return sData.ToString();
        }
    }
}
