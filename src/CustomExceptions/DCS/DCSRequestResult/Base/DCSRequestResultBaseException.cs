/*
 * Adds a textual reason to the DCS error code for request-result failures. The constructor
 * forwards the code and inner exception to DCSBaseException and keeps the reason. ToString
 * overrides the base text with its own ExceptionData.
 */
using System;
using CustomExceptions.DCS.Base;

namespace CustomExceptions.DCS.DCSRequestResult.Base
{
    public class DCSRequestResultBaseException : DCSBaseException
    {
        #region Constructors

        public DCSRequestResultBaseException(int errorCode, string reason, Exception innerException)
            : base(errorCode, innerException)
        {
            _Reason = reason;
        }

        #endregion // Constructors


        #region Properties

        public string Reason
        {
            get { return _Reason; }
        }

        #endregion // Properties


        #region Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Only Reason is written here, and only when it is not empty. The derived
            // parameterless constructors pass "", so their text gets no custom line from this
            // method.
            if (!Reason.Equals(""))
                exceptionData.AddCustomData("Reason = " + Reason.ToString());

            return exceptionData.ToString();
        }

        #endregion // Methods


        private string _Reason = "";
    }
}
