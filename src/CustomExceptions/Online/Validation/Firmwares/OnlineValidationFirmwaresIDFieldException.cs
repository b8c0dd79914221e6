/*
 * Reports a bad firmware field ID, holding a settable ID that ToString prints unless it is -255.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationFirmwaresIDFieldException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 is the absence marker, so an actual ID of -255 never appears in the text.
        /// </summary>
        int _IDField = -255;

        public OnlineValidationFirmwaresIDFieldException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationFirmwaresIDFieldException(int idField, Exception innerException = null)
            : base(innerException)
        {
            this._IDField = idField;
        }

        public int IDField
        {
            get
            {
                return this._IDField;
            }
            // Because ToString reads the property, a value set here after construction is what
            // gets reported.
            set
            {
                this._IDField = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            if (this.IDField != -255)
                data.AddCustomData("IDField = " + this.IDField.ToString());
            return data.ToString();
        }
    }
}
