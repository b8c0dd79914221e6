/*
 * Gathers what a user card command needs: the selected users, one IUser, a UIBehaviour mode and a
 * FrameType. Three constructors let callers set none, two or three of the last three values up
 * front. Anything not passed keeps its default, and all four values can still be changed through
 * the properties afterwards.
 */
using System.Collections.ObjectModel;
using Interfaces.Commands;
using Interfaces.Entities.Installation;
using Types.General;
using Types.Views;

namespace Commands.CmdParameters.Lists.UserList
{
    public class CmdParamsShowUserCard
    {
        private ObservableCollection<object> _SelectedUsers;
        private IUser _User;
        private UIBehaviour _Mode;
        private FrameType _FrameType;

        /// <summary>
        /// Leaves every field at its default, so callers fill the properties one by one.
        /// </summary>
        public CmdParamsShowUserCard()
        {
        }

        public CmdParamsShowUserCard(IUser user, UIBehaviour mode)
        {
            _User = user;
            _Mode = mode;
        }

        /// <summary>
        /// Same as the two-argument form plus the frame type. No constructor sets SelectedUsers.
        /// </summary>
        public CmdParamsShowUserCard(IUser user, UIBehaviour mode, FrameType frameType)
        {
            _User = user;
            _Mode = mode;
            _FrameType = frameType;
        }

        public ObservableCollection<object> SelectedUsers
        {
            get { return _SelectedUsers; }
            set { _SelectedUsers = value; }
        }

        public IUser User
        {
            get { return _User; }
            set { _User = value; }
        }

        public UIBehaviour Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Use to know where to send the next or previous command
        /// </summary>
        public FrameType FrameType
        {
            get { return _FrameType; }
            set { _FrameType = value; }
        }
    }
}
