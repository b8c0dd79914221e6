/*
 * Reports a bad field ID for an electronic key, holding a settable ID that ToString includes
 * unless it equals the -255 marker.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationElectronicKeysIDFieldException : Base.OnlineValidationException
    {
        /// <summary>
        /// Starts at -255, the value ToString treats as absent, so the first constructor yields no
        /// custom line.
        /// </summary>
        int _IDField = -255;

        public OnlineValidationElectronicKeysIDFieldException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationElectronicKeysIDFieldException(int idField, Exception innerException = null)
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
            // Setting -255 here hides the ID from ToString again.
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
