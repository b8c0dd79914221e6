/*
 * Holds the user name to show with session-revoke information. It is stored as given and starts as
 * null.
 */
namespace Commands.CmdParameters.RevokeSession
{
    public class CmdParamsRevokeSessionShowInfo
    {
        private string _UserName;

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
    }
}
