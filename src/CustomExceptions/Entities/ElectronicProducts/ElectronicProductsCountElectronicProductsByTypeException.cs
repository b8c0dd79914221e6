/*
 * Holds an electronic product type and a company code for a failed count of products by type, and
 * ToString reports them through ExceptionData. The parameterless constructor passes on only the
 * optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsCountElectronicProductsByTypeException : ElectronicProductsBaseException
    {
        private byte _electronicProductType ;
        private byte _aaCompanyCode ;

        public ElectronicProductsCountElectronicProductsByTypeException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsCountElectronicProductsByTypeException(byte electronicProductType, byte aaCompanyCode, Exception innerException = null) : base(innerException) 
        {
            _electronicProductType = electronicProductType;
            _aaCompanyCode = aaCompanyCode;
        }

        public byte ElectronicProductType { get { return _electronicProductType; } }
        public byte AACompanyCode { get { return _aaCompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Zero is both the default and the skip value for both fields. For example, new(4, 0)
            // prints only "ElectronicProductType = 4", and a parameterless instance prints no
            // custom data.
            if (ElectronicProductType != 0)
            {
                eD.AddCustomData("ElectronicProductType = " + ElectronicProductType.ToString());
            }

            if (AACompanyCode != 0)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            return eD.ToString();
        }
    }
}
