/*
 * Firmware exception holding a firmware type and a company code, both bytes, each appended to the
 * ExceptionData report only when nonzero.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresFirmwaresByTypeException : FirmwareException
    {
        private byte _firmwareType;
        private byte _aaCompanyCode;

        public FirmwaresFirmwaresByTypeException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// Both values are plain bytes, so passing them in the wrong order compiles and mislabels
        /// the report.
        /// </summary>
        public FirmwaresFirmwaresByTypeException(byte firmwareType, byte aaCompanyCode, Exception innerException = null) : base(innerException)
        {
            _firmwareType = firmwareType;
            _aaCompanyCode = aaCompanyCode;
        }

        public byte FirmwareType
        {
            get { return _firmwareType; }
        }

        public byte AACompanyCode
        {
            get { return _aaCompanyCode; }
        }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Type 0 and code 0 count as unset; type 3 with code 0 yields just "FirmwareType = 3".
            if (this.FirmwareType != 0)
            {
                sData.AddCustomData("FirmwareType = " + this.FirmwareType.ToString());
            }

            if (this.AACompanyCode != 0)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            return sData.ToString();
        }
    }
}
