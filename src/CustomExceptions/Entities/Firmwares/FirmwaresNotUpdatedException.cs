/*
 * Firmware exception storing an ID and a company code byte, both appended to the ExceptionData
 * report only when nonzero.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresNotUpdatedException : FirmwareException
    {
        private int _ID;
        /// <summary>
        /// 0 after the parameterless constructor, which the guard below treats as no code.
        /// </summary>
        private Byte _AACompanyCode;

        public FirmwaresNotUpdatedException(Exception innerException = null) : base(innerException) { }

        public FirmwaresNotUpdatedException(int id, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }

        public Byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Each guard works alone: ID 0 and code 7 report only "AACompanyCode = 7"; both zero
            // leave no custom data.
            if (this.ID != 0)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }

            if (this.AACompanyCode != 0)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
