/*
 * Carries a product ID and a company code for an electronic product that was not created, and
 * ToString shows them through ExceptionData. Both constructors forward the optional inner
 * exception to ElectronicProductsBaseException.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsNotCreatedException : ElectronicProductsBaseException
    {
        private int _ID;
        private byte _AACompanyCode;

        public ElectronicProductsNotCreatedException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsNotCreatedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Zero is the skip value for both fields and also their default, so a parameterless
            // instance prints neither. An ID or company code of 0 is hidden the same way.
            if (ID != 0)
            {
                eD.AddCustomData("ID = " + ID.ToString());
            }

            if (AACompanyCode != 0)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            return eD.ToString();
        }
    }
}
