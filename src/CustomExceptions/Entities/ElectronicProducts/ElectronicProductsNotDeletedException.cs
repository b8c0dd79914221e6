/*
 * Holds a product ID and a company code for an electronic product that could not be deleted, and
 * ToString adds them to ExceptionData. The optional inner exception is forwarded by both
 * constructors.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsNotDeletedException : ElectronicProductsBaseException
    {
        private int _ID ;
        private byte _AACompanyCode ;

        public ElectronicProductsNotDeletedException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsNotDeletedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Both fields are skipped at 0, which is also where they start. For example, new(0, 2)
            // prints only "AACompanyCode = 2".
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
