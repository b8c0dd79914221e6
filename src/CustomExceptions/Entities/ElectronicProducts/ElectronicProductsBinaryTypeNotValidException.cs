/*
 * Holds an electronic product binary type that failed validation, and ToString shows it through
 * ExceptionData.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsBinaryTypeNotValidException : ElectronicProductsBaseException
    {
        private byte _ElectronicProductBinaryType;

        /// <summary>
        /// This is the only constructor, so every instance is created with a binary type. A type of
        /// 0 is still left out of ToString, because 0 is the skip value.
        /// </summary>
        public ElectronicProductsBinaryTypeNotValidException(byte electronicProductBinaryType, Exception innerException = null) : base(innerException)
        {
            _ElectronicProductBinaryType = electronicProductBinaryType;
        }

        public byte ElectronicProductBinaryType { get { return _ElectronicProductBinaryType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (ElectronicProductBinaryType != 0)
            {
                eD.AddCustomData("ElectronicProductBinaryType = " + ElectronicProductBinaryType.ToString());
            }

            return eD.ToString();
        }
    }
}
