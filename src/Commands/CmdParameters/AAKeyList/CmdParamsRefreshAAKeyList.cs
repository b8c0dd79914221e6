/*
 * Holds plain settable options for refreshing the AAKey list: a ShowAll flag and the current
 * installation id.
 */
namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsRefreshAAKeyList
    {
        /// <summary>
        /// The fields default to false and 0 until set, and the setters only store the value, with
        /// no checks.
        /// </summary>
        private bool _ShowAll;
        private int _CurrentIdInstallation;

        public bool ShowAll
        {
            get
            {
                return _ShowAll;
            }
            set
            {
                _ShowAll = value;
            }
        }
        public int CurrentIdInstallation
        {
            get
            {
                return _CurrentIdInstallation;
            }
            set
            {
                _CurrentIdInstallation = value;
            }
        }
    }
}
