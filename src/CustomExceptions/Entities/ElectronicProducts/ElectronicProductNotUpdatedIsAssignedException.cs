/*
 * Stores a product ID and a company code for an electronic product update that was refused, and
 * ToString shows them through ExceptionData. Either constructor passes the optional inner
 * exception to ElectronicProductsBaseException.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductNotUpdatedIsAssignedException : ElectronicProductsBaseException
    {
        private int _ID ;
        private byte _AACompanyCode ;

        public ElectronicProductNotUpdatedIsAssignedException(Exception innerException = null) : base(innerException) { } 

        public ElectronicProductNotUpdatedIsAssignedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }
        
        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Both fields default to 0, and 0 is also their skip value, so a parameterless
            // instance prints no custom data. A real ID or company code of 0 is hidden the same
            // way.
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
