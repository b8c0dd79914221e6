/*
 * Carries an IUser and a UIBehaviour mode, both with public setters, so either can be replaced
 * after construction; the constructor stores them unchecked.
 */
#region Using directives

using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Types.General;

#endregion

namespace MessagesManager.Messages.Users
{
    public class ShowSimpleUserCardInListMessage : IMessageBase
    {
        #region Properties

        private IUser _User;
        public IUser User { get => _User; set => _User = value; }

        private UIBehaviour _Mode;
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }
        #endregion

        #region Construction

        public ShowSimpleUserCardInListMessage(IUser user, UIBehaviour mode)
        {
            _User = user;
            _Mode = mode;
        }

        #endregion
    }
}
