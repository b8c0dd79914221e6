/*
 * Firmware exception keyed by ID, electronic product binary type and company code; ToString
 * appends each nonzero value through ExceptionData.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresBinaryDataNotFoundException : FirmwareException
    {
        private int _ID;
        private byte _ElectronicProductBinaryType;
        private Byte _AACompanyCode;

        public FirmwaresBinaryDataNotFoundException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// Argument order here is binary type before company code; both are bytes, so swapping them
        /// compiles without error and mislabels both values in the report.
        /// </summary>
        public FirmwaresBinaryDataNotFoundException(int id, byte electronicProductBinaryType, Byte aaCompanyCode, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
            _ElectronicProductBinaryType = electronicProductBinaryType;
        }

        public int ID { get { return _ID; } }

        public Byte AACompanyCode { get { return _AACompanyCode; } }

        public byte ElectronicProductBinaryType { get { return _ElectronicProductBinaryType; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            if (this.ID != 0)
            {
                sData.AddCustomData("ID = " + this.ID.ToString());
            }

            // Each field is tested on its own, so ID 0 with code 2 and type 5 reports only the
            // code and the type.
            if (this.AACompanyCode != 0)
            {
                sData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            if (this.ElectronicProductBinaryType != 0)
            {
                sData.AddCustomData("ElectronicProductBinaryType = " + this.ElectronicProductBinaryType.ToString());
            }

            return sData.ToString();
        }
    }
}
