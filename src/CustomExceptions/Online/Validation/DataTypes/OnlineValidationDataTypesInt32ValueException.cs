/*
 * Carries the offending Int32 text of a failed validation and appends it to the exception's text
 * only when one was supplied.
 */
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
    public class OnlineValidationDataTypesInt32ValueException : Base.OnlineValidationException
    {
        /// <summary>
        /// Stays null when the inner-exception-only constructor is used, and null is what ToString
        /// tests for.
        /// </summary>
        string _Int32Value;


        public OnlineValidationDataTypesInt32ValueException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationDataTypesInt32ValueException(string int32Value, Exception innerException = null)
            : base(innerException)
        {
            this._Int32Value = int32Value;
        }

        public string Int32Value { get { return this._Int32Value; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Only null is skipped; an empty string still adds the line "Int32Value = " with
            // nothing after it.
            if (this.Int32Value != null)
                data.AddCustomData("Int32Value = " + this.Int32Value);
            return data.ToString();
        }
    }
}
