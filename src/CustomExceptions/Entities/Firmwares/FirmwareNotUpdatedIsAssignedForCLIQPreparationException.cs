/*
 * Firmware exception with an ID and a company code byte, formatted by ExceptionData with each
 * field appended only when nonzero.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwareNotUpdatedIsAssignedForCLIQPreparationException : FirmwareException
    {
        /// <summary>
        /// 0 after the parameterless constructor, which leaves both fields unset and the report
        /// free of custom data.
        /// </summary>
        private int _ID;
        private Byte _AACompanyCode;

        public FirmwareNotUpdatedIsAssignedForCLIQPreparationException(Exception innerException = null) : base(innerException) { }

        public FirmwareNotUpdatedIsAssignedForCLIQPreparationException(int id, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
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

            // A code of 0 is omitted, so code 0 with ID 9 yields just "ID = 9"; code 2 adds
            // "AACompanyCode = 2".
            if (this.AACompanyCode != 0)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
