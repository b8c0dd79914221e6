/*
 * Firmware exception carrying an ID and a company code byte, reported through ExceptionData with
 * the ID skipped at 0 and the code skipped at byte.MaxValue.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresNotDeletedIsAssignedForPreSelectedException : FirmwareException
    {
        private int _ID;
        /// <summary>
        /// Defaults to 0, which ToString does not treat as unset.
        /// </summary>
        private Byte _AACompanyCode;

        public FirmwaresNotDeletedIsAssignedForPreSelectedException(Exception innerException = null) : base(innerException) { }

        public FirmwaresNotDeletedIsAssignedForPreSelectedException(int id, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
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

            // For example, the parameterless constructor yields "AACompanyCode = 0" but no ID
            // entry, because the two guards use different markers.
            if (this.AACompanyCode != byte.MaxValue)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
