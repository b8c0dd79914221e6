/*
 * Stores a product ID and a company code for an electronic product that was not updated, and
 * ToString reports them through ExceptionData. Both constructors forward the optional inner
 * exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsNotUpdatedException : ElectronicProductsBaseException
    {
        private int _ID ;
        private byte _AACompanyCode ;

        public ElectronicProductsNotUpdatedException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsNotUpdatedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Both fields are skipped at 255 rather than at 0. An ID of exactly 255 is hidden,
            // while a parameterless instance, which leaves both fields at 0, prints "ID = 0" and
            // "AACompanyCode = 0".
            if (ID != 255)
            {
                eD.AddCustomData("ID = " + ID.ToString());
            }

            if (AACompanyCode != 255)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            return eD.ToString();
        }
    }
}
