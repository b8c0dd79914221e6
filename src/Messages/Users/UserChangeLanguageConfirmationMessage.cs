/*
 * Message pairing an IUser with a bool flag. The constructor requires both, and both properties
 * stay writable, so a receiver could change the flag before other receivers read it.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Users
{
    public class UserChangeLanguageConfirmationMessage : IMessageBase
    {
        private IUser _User;
        /// <summary>
        /// A bool, so it always holds true or false, and the caller must pass it explicitly because
        /// the constructor gives it no default.
        /// </summary>
        private bool _ChangeLanguage;

        public UserChangeLanguageConfirmationMessage(IUser user, bool changeLanguage)
        {
            _User = user;
            _ChangeLanguage = changeLanguage;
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

        public bool ChangeLanguage
        {
            get
            {
                return _ChangeLanguage;
            }

            set
            {
                _ChangeLanguage = value;
            }
        }
    }
}
