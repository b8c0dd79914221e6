/*
 * Reports a bad electronic key ID; the ID can be set at construction or later through the
 * property, and ToString shows it unless it equals -255.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationElectronicKeysIDElectronicKeyException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 means no ID was given; a key ID of -255, whether passed in or set later, is left
        /// out of ToString.
        /// </summary>
        int _IDElectronicKey = -255;

        public OnlineValidationElectronicKeysIDElectronicKeyException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationElectronicKeysIDElectronicKeyException(int idElectronicKey, Exception innerException = null)
            : base(innerException)
        {
            this._IDElectronicKey = idElectronicKey;
        }

        public int IDElectronicKey
        {
            get
            {
                return this._IDElectronicKey;
            }
            // Using the setter after construction changes what ToString prints, since the check
            // reads the current value.
            set
            {
                this._IDElectronicKey = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            if (this.IDElectronicKey != -255)
                data.AddCustomData("ID ElectronicKey = " + this.IDElectronicKey.ToString());
            return data.ToString();
        }
    }
}
