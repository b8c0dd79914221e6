/*
 * Holds the user name and refresh token for a session-revoke command. The token is kept as a
 * ProtectedString reference, and both values are stored exactly as set, including null.
 */
using OnlineSOs.Misc;

namespace Commands.CmdParameters.RevokeSession
{
    public class CmdParamsRevokeSession
    {
        private string _UserName;
        private ProtectedString _RefreshToken;

        public string UserName
        {
            set
            {
                this._UserName = value;
            }
            get
            {
                return (_UserName);
            }
        }

        public ProtectedString RefreshToken
        {
            set
            {
                this._RefreshToken = value;
            }
            get
            {
                return (_RefreshToken);
            }
        }
    }
}
