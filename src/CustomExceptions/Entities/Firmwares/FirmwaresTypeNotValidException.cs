/*
 * Exception for a rejected firmware type byte, built on ElectronicProductsBaseException and
 * formatted through ExceptionData.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresTypeNotValidException : ElectronicProductsBaseException
    {
        /// <summary>
        /// Remains 0 when the constructor without a type is used.
        /// </summary>
        private byte _firmwareType;

        public FirmwaresTypeNotValidException(byte firmwareType, Exception innerException = null) : base(innerException)
        {
            _firmwareType = firmwareType;
        }

        public FirmwaresTypeNotValidException(Exception innerException = null) : base(innerException) { }

        public byte FirmwareType
        {
            get { return _firmwareType; }
        }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Type 0 is treated as unset and omitted; type 6 adds "FirmwareType = 6".
            if (this.FirmwareType != 0)
            {
                sData.AddCustomData("FirmwareType = " + this.FirmwareType.ToString());
            }

            return sData.ToString();
        }
    }
}
