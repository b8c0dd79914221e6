/*
 * Tells a user-list refresh whether to show all users and which installation ID is current;
 * ShowAll starts false and the ID starts at 0 until set.
 */
namespace Commands.CmdParameters.UserList
{
    public class CmdParamsRefreshUserList
    {
        #region Members

        private bool _ShowAll;

        private int _CurrentIdInstallation;
        #endregion


        #region Properties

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
        #endregion
    }
}
