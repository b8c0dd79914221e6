/*
 * Holds the chosen end time of an automatic backup as a TimeSpan together with a string ID. The
 * span defaults to zero and ID to null, and nothing here relates this end to any start time.
 */
using System;

namespace Commands.CmdParameters.AutomaticBackupSettings
{
    public class CmdParamsSelectAutomaticBackupFinishDateTime
    {
        private TimeSpan _EndTimeSpan;
        private String _ID;

        public TimeSpan EndTimeSpan
        {
            get
            {
                return _EndTimeSpan;
            }
            set
            {
                _EndTimeSpan = value;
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
