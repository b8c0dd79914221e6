/*
 * Wipe exception that can record a programming mode and print it. The mode arrives as a byte but
 * is kept as an int, so Int32.MinValue can mark "not given" without colliding with any real mode.
 */
using CustomExceptions.Online.Wipe.Base;
using System;

namespace CustomExceptions.Online.Wipe
{
    public class WipeElementProgrammingModeNotSupportedException : WipeBaseException
    {
        #region Variables
        /// <summary>
        /// Sentinel outside the byte range 0 to 255, so every supplied mode is printed.
        /// </summary>
        private int _ProgrammingMode = Int32.MinValue;
        #endregion

        public WipeElementProgrammingModeNotSupportedException(Exception innerException = null) : base(innerException)
        {
        }

        public WipeElementProgrammingModeNotSupportedException(byte programmingMode, Exception innerException = null) : base(innerException)
        {
            _ProgrammingMode = programmingMode;
        }
        #region Properties

        public int ProgrammingMode
        {
            get
            {
                return _ProgrammingMode;
            }
        }

        #endregion
        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: mode 3 adds "ProgrammingMode = 3", while the constructor without a mode
            // keeps the sentinel and adds nothing.
            if (ProgrammingMode != Int32.MinValue)
            {
                builder.AddCustomData("ProgrammingMode = " + ProgrammingMode.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
