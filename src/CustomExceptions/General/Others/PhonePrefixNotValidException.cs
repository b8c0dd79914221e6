/*
 * Reports a phone prefix that is not valid, with the prefix optional. ToString adds the prefix to
 * the ExceptionData text only when one was provided.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class PhonePrefixNotValidException : OthersBaseException {
        private string _Prefix;
        
        public PhonePrefixNotValidException(Exception innerException = null)
            : base(innerException) {}
        public PhonePrefixNotValidException(string prefix, Exception innerException = null)
            : base(innerException) {
            _Prefix = prefix;
        }

        #region properties
        public string Prefix {
            get {
                return _Prefix;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The test is for null, not for empty: the constructor without a prefix leaves null,
            // but an empty prefix still writes "Prefix= ".
            if (Prefix != null)
                exceptionData.AddCustomData("Prefix= " + Prefix);

            return exceptionData.ToString();
        }
        #endregion
    }
}
