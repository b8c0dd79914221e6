/*
 * Brings a user and UI mode to the user card, plus optional frame types, user type and
 * installation ID. Six constructors, none chaining to another, each set user and mode and a
 * different subset of the rest. Any field a constructor skips keeps its default, so FrameType,
 * ShowFromFrameType and UserType read as the enum's zero value and IDInstallation as 0.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;
using Types.General;
using Types.Entities.Users;
using Types.Views;

namespace ParametersManager.Parameters.UserList
{
    public class ShowUserCardParameter : BaseParameter
    {
        #region Fields
        IUser _User;
        UIBehaviour _Mode;
        UserType _UserType;
        FrameType _FrameType;
        FrameType _ShowFromFrameType;
        int _IDInstallation;
        #endregion

        #region Constructors

        public ShowUserCardParameter(IUser user, UIBehaviour mode, FrameType frameType, FrameType showFromFrameType)
        {
            _User = user;
            _Mode = mode;
            _FrameType = frameType;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Like the four-argument frame overload without showFromFrameType, which stays at its
        /// default value.
        /// </summary>
        public ShowUserCardParameter(IUser user, UIBehaviour mode, FrameType frameType)
        {
            _User = user;
            _Mode = mode;
            _FrameType = frameType;
        }

        public ShowUserCardParameter(IUser user, UIBehaviour mode)
        {
            _User = user;
            _Mode = mode;
        }

        /// <summary>
        /// Sets UserType but leaves FrameType and ShowFromFrameType at their default, so a receiver
        /// cannot tell these apart from a caller that passed the zero value on purpose.
        /// </summary>
        public ShowUserCardParameter(IUser user, UIBehaviour mode, UserType userType)
        {
            _User = user;
            _Mode = mode;
            _UserType = userType;
        }

        public ShowUserCardParameter(IUser user, UIBehaviour mode, UserType userType, FrameType showFromFrameType)
        {
            _User = user;
            _Mode = mode;
            _UserType = userType;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// This is the only constructor that sets IDInstallation; with every other overload it
        /// reads 0.
        /// </summary>
        public ShowUserCardParameter(IUser user, UIBehaviour mode, UserType userType, FrameType showFromFrameType, int idInstallation)
        {
            _User = user;
            _Mode = mode;
            _UserType = userType;
            _ShowFromFrameType = showFromFrameType;
            _IDInstallation = idInstallation;
        }

        #endregion

        #region Properties
        public IUser User { get { return _User; } }
        public UIBehaviour Mode { get { return _Mode; } }
        public UserType UserType { get { return _UserType; } }
        public FrameType FrameType { get { return _FrameType; } }
        public FrameType ShowFromFrameType { get { return _ShowFromFrameType; } }
        public int IDInstallation { get { return _IDInstallation; } }
        #endregion
    }
}
