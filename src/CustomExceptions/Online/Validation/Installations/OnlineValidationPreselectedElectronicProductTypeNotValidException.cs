/*
 * Reports an invalid preselected electronic product type, stored as an int though the constructor
 * accepts a byte.
 */
using System;


namespace CustomExceptions.Online.Validation.Installations
{
    public class OnlineValidationPreselectedElectronicProductTypeNotValidException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 means no type was given.
        /// </summary>
        int _Type = -255;

        public OnlineValidationPreselectedElectronicProductTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationPreselectedElectronicProductTypeNotValidException(byte type, Exception innerException = null)
            : base(innerException)
        {
            // The byte widens to a value from 0 to 255, which can never equal -255, so a type
            // passed here is always printed.
            this._Type = type;
        }

        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Only the first constructor or the setter can leave -255 in place and so suppress
            // this line.
            if (this.Type != -255)
                data.AddCustomData("Type = " + this.Type.ToString());
            return data.ToString();
        }
    }
}
