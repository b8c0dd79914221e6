/*
 * Gathers the input for creating a user from the admin tool: the user, its UserType, its rights,
 * the target installation id and a main e-mail address entered twice. Properties store and return
 * their backing fields with no validation. Nothing here compares MainEmailAddress with
 * ConfirmMainEmailAddress.
 */
using Interfaces.Services.Users;
using Types.Entities.Users;
using Types.General;
using Interfaces.Entities.Installation;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsCreateUserAdminTool
    {
        private IUserRightItems _UserRights;
        private IUser _User;
        private UserType _UserType;
        /// <summary>
        /// The installation id defaults to 0 and the UserType field to its type's default value
        /// until set.
        /// </summary>
        private int _IDInstallation;
        /// <summary>
        /// Both addresses start null and are stored exactly as given, with no trimming or case
        /// change, so any comparison sees the raw text.
        /// </summary>
        private string _MainEmailAddress;
        private string _ConfirmMainEmailAddress;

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
        public UserType UserType
        {
            get
            {
                return _UserType;
            }
            set
            {
                _UserType = value;
            }
        }
        public IUserRightItems UserRights
        {
            get
            {
                return _UserRights;
            }
            set
            {
                _UserRights = value;
            }
        }
        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
            set
            {
                _IDInstallation = value;
            }
        }
        public string MainEmailAddress
        {
            get
            {
                return _MainEmailAddress;
            }
            set
            {
                _MainEmailAddress = value;
            }
        }
        public string ConfirmMainEmailAddress
        {
            get
            {
                return _ConfirmMainEmailAddress;
            }
            set
            {
                _ConfirmMainEmailAddress = value;
            }
        }
    }
}
