/*
 * Reports a time zone that is not valid, with the zone text optional. ToString adds the zone
 * through ExceptionData when one was supplied.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class TimeZoneNotValidException : OthersBaseException {
        private string _TimeZone;
        
        public TimeZoneNotValidException(Exception innerException = null)
            : base(innerException) {}
        public TimeZoneNotValidException(string timeZone, Exception innerException = null)
            : base(innerException) {
            _TimeZone = timeZone;
        }

        #region properties
        public string TimeZone {
            get {
                return _TimeZone;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Null means no zone was given, which is the state the first constructor leaves; an
            // empty string still writes "TimeZone= ".
            if (TimeZone != null)
                exceptionData.AddCustomData("TimeZone= " + TimeZone);

            return exceptionData.ToString();
        }
        #endregion
    }
}
