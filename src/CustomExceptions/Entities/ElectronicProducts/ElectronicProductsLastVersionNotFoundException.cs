/*
 * Stores a product ID and a company code for an electronic product whose last version could not be
 * found, and ToString reports them through ExceptionData. Either constructor forwards the optional
 * inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsLastVersionNotFoundException : ElectronicProductsBaseException
    {
        private int _ID ;
        private byte _AACompanyCode ;

        public ElectronicProductsLastVersionNotFoundException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsLastVersionNotFoundException(int id, byte aaCompanyCode, Exception innerException = null) : base(innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Both fields use 0 as their skip value, which is also their default. A parameterless
            // instance adds no custom data, and new(12, 0) prints only "ID = 12".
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
