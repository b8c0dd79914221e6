/*
 * Holds a picker result: a date-time, a separate Time value and an ID string.
 * CmdDateTimePickerPrivateResult reads DateTime and ID from it.
 */
using System;

namespace Commands.CommandParameters.DateTimePickers
{
    public class CmdParamsDateTimePickerPrivateResult
    {
        private DateTime _DateTime;
        private DateTime _Time;
        private string _ID;

        public DateTime DateTime
        {
            get { return _DateTime; }
            set { _DateTime = value; }
        }

        public DateTime Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// Null until set; it is passed unchanged into the result message.
        /// </summary>
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public CmdParamsDateTimePickerPrivateResult() { }
    }
}
