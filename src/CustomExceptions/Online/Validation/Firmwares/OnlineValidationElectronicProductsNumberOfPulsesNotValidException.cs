/*
 * Reports an invalid number of pulses, storing the rejected count so ToString can list it.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationElectronicProductsNumberOfPulsesNotValidException : Base.OnlineValidationException
    {
        /// <summary>
        /// Defaults to int.MinValue, the marker for a count that was not passed in.
        /// </summary>
        int _Value = int.MinValue;


        public OnlineValidationElectronicProductsNumberOfPulsesNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationElectronicProductsNumberOfPulsesNotValidException(int value, Exception innerException = null)
            : base(innerException)
        {
            this._Value = value;
        }

        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Zero and negative counts are reported like any other number; only int.MinValue is
            // skipped, so 0 gives "Value = 0".
            if (this.Value != int.MinValue)
                data.AddCustomData("Value = " + this.Value.ToString());
            return data.ToString();
        }
    }
}
