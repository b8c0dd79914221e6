/*
 * Pairs a target folder path with the authenticator settings object for the generate-authenticator
 * command. Both are plain stored references that start null, and the path is kept as given with no
 * check that the folder exists.
 */
using Interfaces.Entities.AdminTool;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsGenerateHeimdalRDPAuthenticator
    {
        private string _FolderPath;
        private IHeimdalRDPAuthenticatorSettings _HeimdalRDPAuthenticatorSettings;

        public IHeimdalRDPAuthenticatorSettings HeimdalRDPAuthenticatorSettings
        {
            get
            {
                return _HeimdalRDPAuthenticatorSettings;
            }
            set
            {
                _HeimdalRDPAuthenticatorSettings = value;
            }
        }
        public string FolderPath
        {
            get
            {
                return _FolderPath;
            }
            set
            {
                _FolderPath = value;
            }
        }
    }
}
