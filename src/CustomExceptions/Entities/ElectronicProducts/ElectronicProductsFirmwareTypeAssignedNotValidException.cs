/*
 * Holds a firmware type that is not valid as an assigned firmware type, and ToString reports it
 * through ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsFirmwareTypeAssignedNotValidException : ElectronicProductsBaseException
    {
        /// <summary>
        /// 255 is both the default and the value ToString skips. Type 0 is printed, but a
        /// parameterless instance, or one built with 255, adds no custom data.
        /// </summary>
        private byte _FirmwareType = 255;

        public ElectronicProductsFirmwareTypeAssignedNotValidException(Exception innerException = null) : base(innerException) { } 

        public ElectronicProductsFirmwareTypeAssignedNotValidException(byte firmwareType, Exception innerException = null) : base(innerException)
        {
            _FirmwareType = firmwareType;
        } 

        public byte FirmwareType { get { return _FirmwareType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (FirmwareType != 255)
            {
                eD.AddCustomData("FirmwareType = " + FirmwareType.ToString());
            }

            return eD.ToString();
        }
    }
}
