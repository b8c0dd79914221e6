/*
 * Carries a password as a ProtectedString and an integer type code to a command that validates a
 * master AA key replacement OTP.
 */
namespace Commands.CmdParameters.UserAuthentication
{
    public class CmdParamsValidateMasterAAKeyReplacementOTP
    {
        #region Members

        private OnlineSOs.Misc.ProtectedString _SecuredPassword;

        private int _Type;
        #endregion

        public OnlineSOs.Misc.ProtectedString SecuredPassword
        {
            get { return _SecuredPassword; }
            set { _SecuredPassword = value; }
        }

        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
