/*
 * Validation exception that can name a cylinder side. Side defaults to Int32.MinValue, which
 * ToString treats as unset. The int constructor and the public setter can replace it.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.OnlineValidation.Cylinders
{
    public class OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException : OnlineValidationException
    {
        #region Variables
        /// <summary>
        /// Unset marker: passing Int32.MinValue as a side makes ToString omit it.
        /// </summary>
        private int _Side = Int32.MinValue;
        #endregion

        public OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException(Exception innerException = null) : base(innerException)
        {
        }

        public OnlineValidationCylinderCannotBeProgrammedBecauseSideIsAlreadyProgrammedException(int side, Exception innerException = null) : base(innerException)
        {
            _Side = side;
        }

        #region Properties

        public int Side
        {
            get
            {
                return _Side;
            }
            set
            {
                this._Side = value;
            }
        }

        #endregion
        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: side 1 gives "Side = 1", and a side never set gives no custom line.
            if (Side != Int32.MinValue)
            {
                builder.AddCustomData("Side = " + Side.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
