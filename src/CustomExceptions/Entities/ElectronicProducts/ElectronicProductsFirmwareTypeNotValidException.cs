/*
 * Carries a firmware type that failed validation, and ToString reports it through ExceptionData.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsFirmwareTypeNotValidException  : ElectronicProductsBaseException
    {
        private byte _firmwareType ;

        /// <summary>
        /// There is no parameterless constructor, so a type is always supplied, but ToString drops
        /// it when the type is 0.
        /// </summary>
        public ElectronicProductsFirmwareTypeNotValidException(byte firmwareType, Exception innerException = null) : base(innerException)
        {
            _firmwareType = firmwareType;
        }

        public byte FirmwareType { get { return _firmwareType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (FirmwareType != 0)
            {
                eD.AddCustomData("FirmwareType = " + FirmwareType.ToString());
            }

            return eD.ToString();
        }
    }
}
