/*
 * Reports a number, held as a string, that is not valid. ToString adds it to the ExceptionData
 * text, and the optional inner exception goes to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class NumberNotValidException : OthersBaseException {
        private string _Number;
        
        public NumberNotValidException(string number, Exception innerException = null)
            : base(innerException) {
            _Number = number;
        }

        #region properties
        public string Number {
            get {
                return _Number;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // No null or empty check is made, so the label is always written.
            exceptionData.AddCustomData("Number = " + Number);

            return exceptionData.ToString();
        }
        #endregion
    }
}
