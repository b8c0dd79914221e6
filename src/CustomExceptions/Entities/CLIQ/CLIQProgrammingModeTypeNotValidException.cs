/*
 * Reports a programming mode byte that failed validation; the byte is exposed as ProgrammingMode
 * and written into the ExceptionData text unless it is the unset marker.
 */
using CustomExceptions.Entities.CLIQ.Base;
using System;

namespace CustomExceptions.Entities.CLIQ
{
    public class CLIQProgrammingModeTypeNotValidException : EntitiesCLIQException
    {
        #region Fields

        /// <summary>
        /// Defaults to 255, the marker the ToString check treats as no mode supplied.
        /// </summary>
        private Byte _ProgrammingMode = 255;

        #endregion Fields

        public CLIQProgrammingModeTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CLIQProgrammingModeTypeNotValidException(Byte programmingMode, Exception innerException = null)
            : base(innerException)
        {
            _ProgrammingMode = programmingMode;
        }

        #region Properties

        public Byte ProgrammingMode
        {
            get
            {
                return _ProgrammingMode;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Passing 2 yields the extra line "ProgrammingMode = 2"; passing 255 or using the
            // parameterless constructor yields none.
            if (ProgrammingMode != 255)
            {
                excData.AddCustomData("ProgrammingMode = " + ProgrammingMode.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
