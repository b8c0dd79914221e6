/*
 * Carries an e-mail server configuration to save: the AACompanyCode, server host and port, user
 * name, a ProtectedString password and a record version. The properties only store and return
 * their fields, with no validation of host, port or credentials.
 */
using OnlineSOs.Misc;
using Types.General;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsSaveEmailServerConfiguration
    {
        private AACompanyCode _AACompanyCode;
        private string _EmailServerUsername;
        /// <summary>
        /// Unlike the user name and host, the password is held as a ProtectedString rather than a
        /// plain string.
        /// </summary>
        private ProtectedString _EmailServerPassword;
        private string _EmailServer;
        /// <summary>
        /// The port is a plain int defaulting to 0, with no range check against valid port numbers.
        /// </summary>
        private int _EmailServerPort;
        /// <summary>
        /// The record version travels with the values, defaults to 0 and is stored as given.
        /// </summary>
        private int _RecordVersion;

        public AACompanyCode AACompanyCode
        {
            get
            {
                return _AACompanyCode;
            }
            set
            {
                _AACompanyCode = value;
            }
        }
        public string EmailServerUsername
        {
            get
            {
                return _EmailServerUsername;
            }
            set
            {
                _EmailServerUsername = value;
            }
        }
        public ProtectedString EmailServerPassword
        {
            get
            {
                return _EmailServerPassword;
            }
            set
            {
                _EmailServerPassword = value;
            }
        }
        public string EmailServer
        {
            get
            {
                return _EmailServer;
            }
            set
            {
                _EmailServer = value;
            }
        }
        public int EmailServerPort
        {
            get
            {
                return _EmailServerPort;
            }
            set
            {
                _EmailServerPort = value;
            }
        }
        public int RecordVersion
        {
            get
            {
                return _RecordVersion;
            }
            set
            {
                _RecordVersion = value;
            }
        }
    }
}
