/*
 * Records an integer that fell below a minimum, keeping both numbers and reporting each one in
 * ToString unless it still holds int.MinValue, which marks it as not supplied.
 */
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
    public class OnlineValidationDataTypesMinValueException : Base.OnlineValidationException
    {
        /// <summary>
        /// int.MinValue is the not-set marker for both fields, so a real value or minimum of
        /// int.MinValue is never printed.
        /// </summary>
        int _Value = int.MinValue;
        int _MinValue = int.MinValue;


        public OnlineValidationDataTypesMinValueException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationDataTypesMinValueException(int value, int minValue, Exception innerException = null)
            : base(innerException)
        {
            this._Value = value;
            this._MinValue = minValue;
        }

        public int Value { get { return this._Value; } }

        public int MinValue { get { return this._MinValue; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Each field is tested on its own, MinValue first; for value 5 and minimum 10 the
            // custom data gets "MinValue = 10" then "Value = 5".
            if (this.MinValue != int.MinValue)
                data.AddCustomData("MinValue = " + this.MinValue.ToString());
            if (this.Value != int.MinValue)
                data.AddCustomData("Value = " + this.Value.ToString());
            return data.ToString();
        }
    }
}
