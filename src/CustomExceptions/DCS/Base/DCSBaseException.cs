/*
 * Root of the DCS exceptions. It stores an integer error code next to the inner exception and
 * passes an empty message to Exception, so ToString's ExceptionData text always carries the code
 * as its custom line.
 */
using System;

namespace CustomExceptions.DCS.Base
{
    public class DCSBaseException : Exception
    {
        #region Constructors

        public DCSBaseException(int errorCode, Exception innerException)
            : base("", innerException)
        {
            _ErrorCode = errorCode;
        }

        #endregion // Constructors


        #region Properties

        public int ErrorCode
        {
            get { return _ErrorCode; }
        }

        #endregion // Properties


        #region Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // The code is added even when it is zero. Derived parameterless constructors pass 0,
            // which gives "ErrorCode = 0".
            exceptionData.AddCustomData("ErrorCode = " + ErrorCode.ToString());

            return exceptionData.ToString();
        }

        #endregion // Methods


        private int _ErrorCode;
    }
}
