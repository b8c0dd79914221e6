/*
 * Reports an invalid firmware type code, keeping it in a settable property that ToString adds
 * unless it equals int.MinValue.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationFirmwaresFirmwareTypeNotValidException : Base.OnlineValidationException
    {
        /// <summary>
        /// int.MinValue means no type was passed, so the first constructor yields no custom line.
        /// </summary>
        int _FirmwareType = int.MinValue;


        public OnlineValidationFirmwaresFirmwareTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationFirmwaresFirmwareTypeNotValidException(int firmwareType, Exception innerException = null)
            : base(innerException)
        {
            this._FirmwareType = firmwareType;
        }

        public int FirmwareType
        {
            get
            {
                return this._FirmwareType;
            }
            set
            {
                this._FirmwareType = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // The label is "Firmware Type"; type 4 gives "Firmware Type = 4".
            if (this.FirmwareType != int.MinValue)
                data.AddCustomData("Firmware Type = " + this.FirmwareType.ToString());
            return data.ToString();
        }
    }
}
