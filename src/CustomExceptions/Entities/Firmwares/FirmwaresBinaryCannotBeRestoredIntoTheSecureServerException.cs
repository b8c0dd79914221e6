/*
 * Firmware exception holding an ID, a company code and a binary type; ToString adds each to the
 * ExceptionData report when it differs from its own unset marker.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException : FirmwareException
    {
        private int _ID;
        private byte _BinaryType;
        private Byte _AACompanyCode;

        /// <summary>
        /// Leaves both bytes at 0, so ToString still prints "AACompanyCode = 0" and "BinaryType =
        /// 0" even though no values were given.
        /// </summary>
        public FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException(Exception innerException = null) : base(innerException) { }

        public FirmwaresBinaryCannotBeRestoredIntoTheSecureServerException(int id, Byte aaCompanyCode, byte binaryType, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
            _BinaryType = binaryType;
        }

        public int ID { get { return _ID; } }

        public Byte AACompanyCode { get { return _AACompanyCode; } }

        public byte BinaryType { get { return _BinaryType; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // The ID uses 0 as its unset marker.
            if (this.ID != 0)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }

            // Both byte fields use byte.MaxValue, not 0, as the skipped value, so code 0 is
            // printed and code 255 is dropped.
            if (this.AACompanyCode != byte.MaxValue)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            if (this.BinaryType != byte.MaxValue)
            {
                sData.AddCustomData("BinaryType = " + this.BinaryType.ToString());
            }

            return sData.ToString();
        }
    }
}
