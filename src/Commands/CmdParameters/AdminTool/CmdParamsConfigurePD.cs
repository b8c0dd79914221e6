
/*
 * Holds settings for configuring a PD: a communication port and speed as plain ints, and a flag
 * saying whether the configuration is for key authentication.
 */
namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsConfigurePD
    {
        /// <summary>
        /// The defaults are 0, 0 and false. The setters store any int without a range check, so
        /// callers must supply valid port and speed values.
        /// </summary>
        private int _CommSpeed;
        private int _CommPort;
        private bool _IsForKeyAuthentication;

        public bool IsForKeyAuthentication
        {
            get
            {
                return _IsForKeyAuthentication;
            }
            set
            {
                _IsForKeyAuthentication = value;
            }
        }
        public int CommSpeed
        {
            get
            {
                return _CommSpeed;
            }
            set
            {
                _CommSpeed = value;
            }
        }
        public int CommPort
        {
            get
            {
                return _CommPort;
            }
            set
            {
                _CommPort = value;
            }
        }
    }
}
