/*
 * Carries the rejected time value as an unparsed string and reports it in ToString whenever it is
 * not null.
 */
using System;


namespace CustomExceptions.Online.Validation.DataTypes
{
    public class OnlineValidationDataTypesTimeValueException : Base.OnlineValidationException
    {
        /// <summary>
        /// Left null by the first constructor, so ToString then adds no custom line.
        /// </summary>
        string _TimeValue;


        public OnlineValidationDataTypesTimeValueException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationDataTypesTimeValueException(string timeValue, Exception innerException = null)
            : base(innerException)
        {
            this._TimeValue = timeValue;
        }

        public string TimeValue { get { return this._TimeValue; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Only null is filtered; an empty string still adds "TimeValue = " with nothing after
            // it.
            if (this.TimeValue != null)
                data.AddCustomData("TimeValue = " + this.TimeValue);
            return data.ToString();
        }
    }
}
