/*
 * Holds only a server host and port for testing an e-mail server connection, with no credentials.
 * The host starts null and the port 0, and both are stored without validation.
 */
namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsTestEmailServerConfiguration
    {
        private string _EmailServer;
        private int _EmailServerPort;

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
    }
}
