/*
 * Carries the current DateTime to a change-time command; until it is set, the value is
 * DateTime.MinValue, the struct's default.
 */
using System;

namespace Commands.CmdParameters.DateTimePicker
{
    public class CmdParamsChangeTime
    {
        #region Members

        private DateTime _CurrentDateTime;

        #endregion


        public DateTime CurrentDateTime
        {
            get
            {
                return _CurrentDateTime;
            }
            set
            {
                _CurrentDateTime = value;
            }
        }
    }
}
