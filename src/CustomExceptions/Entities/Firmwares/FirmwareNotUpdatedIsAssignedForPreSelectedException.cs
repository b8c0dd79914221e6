/*
 * Firmware exception carrying an ID and a company code byte, both set together by the second
 * constructor and appended to the ExceptionData report only when nonzero.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwareNotUpdatedIsAssignedForPreSelectedException : FirmwareException
    {
        private int _ID;
        /// <summary>
        /// Unset value is 0, matching the ToString guard below.
        /// </summary>
        private Byte _AACompanyCode;

        public FirmwareNotUpdatedIsAssignedForPreSelectedException(Exception innerException = null) : base(innerException) { }

        public FirmwareNotUpdatedIsAssignedForPreSelectedException(int id, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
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

            // Same zero test as the ID: code 4 adds "AACompanyCode = 4", while code 0 is left out
            // entirely.
            if (this.AACompanyCode != 0)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
