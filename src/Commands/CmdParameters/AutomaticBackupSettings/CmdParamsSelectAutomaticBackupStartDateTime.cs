/*
 * Holds the chosen start time of an automatic backup as a TimeSpan with a string ID. The span
 * defaults to zero and ID to null, and any span, including a negative one, is stored unchanged.
 */
using System;

namespace Commands.CmdParameters.AutomaticBackupSettings
{
    public class CmdParamsSelectAutomaticBackupStartDateTime
    {
        private TimeSpan _StartTimeSpan;
        private String _ID;

        public TimeSpan StartTimeSpan
        {
            get
            {
                return _StartTimeSpan;
            }
            set
            {
                _StartTimeSpan = value;
            }
        }
        public String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
    }
}
