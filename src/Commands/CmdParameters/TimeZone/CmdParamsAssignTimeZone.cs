/*
 * Carries a selected time zone and a GMT text as plain settable strings, with no validation.
 */
using System;

namespace Commands.CmdParameters.TimeZone
{
    public class CmdParamsAssignTimeZone
    {

        private string _SelectedTimeZone;
        private string _GMT;

        /// <summary>
        /// Both strings stay null until assigned; nothing here checks their format.
        /// </summary>
        public string GMT
        {
            get { return _GMT; }
            set { _GMT = value; }
        }

        public string SelectedTimeZone
        {
            get { return _SelectedTimeZone; }
            set { _SelectedTimeZone = value; }
        }


        public CmdParamsAssignTimeZone()
        {

        }
    }
}
