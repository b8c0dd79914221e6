/*
 * Records the name and value of an out-of-range quantity, both optional, and lists them under the
 * ExceptionData custom header. The value is stored as object, so any type fits, and its own
 * ToString decides the printed text.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPIValueOutOfRangeException : CLIQAPIException {
        #region Fields
        private object _Value;
        private string _ValueName = "";
        #endregion
        #region Constructors
        public CLIQAPIValueOutOfRangeException(Exception innerException = null) : base(innerException) { }
        public CLIQAPIValueOutOfRangeException(string valueName, object value, Exception innerException = null) : base(innerException) {
            _ValueName = valueName;
            _Value = value;
        }
        #endregion
        #region Properties
        public string ValueName { get { return _ValueName; } }
        public object Value { get { return _Value; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // Name and value are checked independently, so either can appear without the other,
            // and the custom header precedes whichever comes first. Example: name "Speed" with
            // value 300 gives "Value Name = Speed" then "Value = 300".
            if (!string.IsNullOrEmpty(ValueName)) {
                data.AddCustomData("Value Name = " + ValueName);
            }
            if (Value != null) {
                data.AddCustomData("Value = " + Value.ToString());
            }
            return data.ToString();
        }
        #endregion
    }
}
