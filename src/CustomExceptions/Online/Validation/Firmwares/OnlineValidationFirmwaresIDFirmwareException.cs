/*
 * Reports a bad firmware ID, keeping the ID in a settable property that ToString includes unless
 * it equals -255.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationFirmwaresIDFirmwareException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 marks no ID; the inner-exception-only constructor leaves it.
        /// </summary>
        int _IDFirmware = -255;

        public OnlineValidationFirmwaresIDFirmwareException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationFirmwaresIDFirmwareException(int idFirmware, Exception innerException = null)
            : base(innerException)
        {
            this._IDFirmware = idFirmware;
        }

        public int IDFirmware
        {
            get
            {
                return this._IDFirmware;
            }
            set
            {
                this._IDFirmware = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // An ID of 15 adds "ID Firmware = 15"; zero and negatives other than -255 are printed
            // too.
            if (this.IDFirmware != -255)
                data.AddCustomData("ID Firmware = " + this.IDFirmware.ToString());
            return data.ToString();
        }
    }
}
