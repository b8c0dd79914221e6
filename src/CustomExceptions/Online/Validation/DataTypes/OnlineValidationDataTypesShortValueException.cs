/*
 * Carries the rejected short value as text and adds it to the exception's text when it is not
 * null.
 */
using System;


namespace CustomExceptions.Online.Validation.DataTypes
{
    public class OnlineValidationDataTypesShortValueException : Base.OnlineValidationException
    {
        /// <summary>
        /// Null unless the second constructor set it; it is kept as the caller's string and is not
        /// parsed.
        /// </summary>
        string _ShortValue;


        public OnlineValidationDataTypesShortValueException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationDataTypesShortValueException(string ShortValue, Exception innerException = null)
            : base(innerException)
        {
            this._ShortValue = ShortValue;
        }

        public string ShortValue { get { return this._ShortValue; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // An empty string passes this check and yields "ShortValue = " with nothing after it.
            if (this.ShortValue != null)
                data.AddCustomData("ShortValue = " + this.ShortValue);
            return data.ToString();
        }
    }
}
