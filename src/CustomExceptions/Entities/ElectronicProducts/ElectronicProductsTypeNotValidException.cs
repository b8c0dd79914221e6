/*
 * Holds an electronic product type that failed validation, and ToString reports it through
 * ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsTypeNotValidException : ElectronicProductsBaseException
    {
        private int _ElectronicProductType = int.MinValue;

        public ElectronicProductsTypeNotValidException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// The int argument is stored unchanged, so a caller who passes int.MinValue gets the same
        /// text as the parameterless constructor: no type line. Any other value, 0 included, is
        /// printed.
        /// </summary>
        public ElectronicProductsTypeNotValidException(int electronicProductType, Exception innerException = null) : base(innerException) 
        {
            _ElectronicProductType = electronicProductType;
        }

        public int ElectronicProductType { get { return _ElectronicProductType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (ElectronicProductType != int.MinValue)
            {
                eD.AddCustomData("ElectronicProductType = " + ElectronicProductType.ToString());
            }

            return eD.ToString();
        }
    }
}
