/*
 * Motor driver exception that can carry the name and value of a rejected option. The first
 * constructor leaves both unset; the second stores them as given. ToString builds its text through
 * IxteTor's ExceptionData, adding an entry for each value that is present.
 */
using CLIQAPI.Exceptions.Firmware.MotorDrivers.Base;
using IxteTor;
using System;

namespace CLIQAPI.Exceptions.Firmware.MotorDrivers
{
    public class CLIQAPIFirmwareMotorDriverOptionsValueNotValidException : CLIQAPIFirmwareMotorDriverException
    {
        private object _Value;
        /// <summary>
        /// Starts as the empty string, which ToString treats the same as null.
        /// </summary>
        private string _ValueName = "";

        public CLIQAPIFirmwareMotorDriverOptionsValueNotValidException(Exception innerException = null) : base(innerException)
        {

        }

        public CLIQAPIFirmwareMotorDriverOptionsValueNotValidException(string valueName, object value, Exception innerException = null) : base(innerException)
        {
            _ValueName = valueName;
            _Value = value;
        }

        public string ValueName
        {
            get
            {
                return _ValueName;
            }
        }

        public object Value
        {
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// Example: name "speed" with value 5 adds "Value name = speed" and "Value = 5"; a value of
        /// 0 still prints, since only null is skipped.
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (!string.IsNullOrEmpty(ValueName))
            {
                exceptionData.AddCustomData("Value name = " + ValueName);
            }

            if (Value != null)
            {
                exceptionData.AddCustomData("Value = " + Value.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
