/*
 * Wipe exception that may record an element type. The byte argument widens to the int field, whose
 * Int32.MinValue default tells ToString that no type was given.
 */
using CustomExceptions.Online.Wipe.Base;
using System;

namespace CustomExceptions.Online.Wipe
{
    public class WipeElementTypeNotValidException : WipeBaseException
    {
        #region Variables
        /// <summary>
        /// No byte value equals this default, so any type passed in is always shown.
        /// </summary>
        private int _ElementType = Int32.MinValue;
        #endregion

        public WipeElementTypeNotValidException(Exception innerException = null) : base(innerException)
        {
        }

        public WipeElementTypeNotValidException(byte elementType, Exception innerException = null) : base(innerException)
        {
            _ElementType = elementType;
        }
        #region Properties

        public int ElementType
        {
            get
            {
                return _ElementType;
            }
        }

        #endregion
        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: type 0 prints "ElementType = 0". Only construction without a type skips the
            // line.
            if (ElementType != Int32.MinValue)
            {
                builder.AddCustomData("ElementType = " + ElementType.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
