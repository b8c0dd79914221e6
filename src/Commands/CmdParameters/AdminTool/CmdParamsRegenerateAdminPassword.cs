/*
 * Holds the users selected in a list plus a single IUser, for regenerating an admin password.
 * SelectedUsers holds object entries, so a consumer must cast each one; both properties start
 * null.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.Installation;
namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsRegenerateAdminPassword
    {
        private ObservableCollection<object> _SelectedUsers;
        private IUser _User;

        public ObservableCollection<object> SelectedUsers
        {
            get
            {
                return _SelectedUsers;
            }
            set
            {
                _SelectedUsers = value;
            }
        }
        public IUser User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;
            }
        }
    }
}
