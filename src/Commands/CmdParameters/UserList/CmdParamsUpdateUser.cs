/*
 * Carries a user update: the user, a source user, the user's rights and a UI mode. Besides the
 * plain get/set properties, GetUser and GetUserRights return the stored references cast to a type
 * the caller chooses.
 */
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using Types.General;

namespace Commands.CmdParameters.UserList
{
    public class CmdParamsUpdateUser
    {
        #region Members

        private IUser _User;

        private IUserRightItems _UserRights;

        private UIBehaviour _Mode;

        private IUser _UserSource;
        #endregion



        public IUser UserSource
        {
            get
            {
                return _UserSource;
            }
            set
            {
                _UserSource = value;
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

        /// <summary>
        /// Both generic accessors cast through object so any T compiles; a stored value that is not
        /// a T throws InvalidCastException, and null comes back as null for reference types.
        /// </summary>
        public T GetUser<T>()
        {
            return (T)(object)(_User);
        }

        public T GetUserRights<T>()
        {
            return (T)(object)(_UserRights);
        }

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
    }
}
