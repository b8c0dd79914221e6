/*
 * Firmware exception with an ID and a company code byte; ToString omits the ID at 0 but omits the
 * code only at byte.MaxValue.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresNotDeletedIsAssignedException : FirmwareException
    {
        /// <summary>
        /// Zero marks an unset ID in the report.
        /// </summary>
        private int _ID;
        private Byte _AACompanyCode;

        public FirmwaresNotDeletedIsAssignedException(Exception innerException = null) : base(innerException) { }

        public FirmwaresNotDeletedIsAssignedException(int id, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }

        public Byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            if (this.ID != 0)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }

            // So code 0 is printed as "AACompanyCode = 0", including after the parameterless
            // constructor, while code 255 is left out.
            if (this.AACompanyCode != byte.MaxValue)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
