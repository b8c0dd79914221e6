/*
 * Tracks the signed-in user for the application context: who is authenticated, the authentication
 * state, the user rights and a login-attempt counter, announcing changes through the base class's
 * Changed calls. At construction it subscribes to two message types through a message manager that
 * is fetched lazily from the class factory, so the factory must be stored before subscribing. The
 * message handlers either set the current user's language or replace the user object when a
 * matching update arrives. Replacing the user resets the attempt counter and relays the new user's
 * own change events.
 */
using System;
using System.ComponentModel;
using Types.Services.UserAuthentication;
using Interfaces.Managers;
using MessagesManager.Messages;
using MessagesManager.Messages.Users;

using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Utilities;
using MessagesManager.Messages.LanguageSelector;

namespace ApplicationServices.ApplicationContextService
{
    public class ApplicationContextServiceUser : PropertyChangedNotifierSource, IApplicationContextServiceUser
    {
        #region Private variables

        /// <summary>
        /// Stays null until the MessageManager property first resolves it from the class factory.
        /// </summary>
        private IMessageManager _MessageManager;

        /// <summary>
        /// AttemptsLeft has no field of its own and is computed from these two counters.
        /// </summary>
        private int _MaximumAttempts;
        private int _AttemptsDone;
        /// <summary>
        /// Null means no user is signed in; IsAuthenticated reads only this field, not
        /// _AuthenticationState.
        /// </summary>
        private IUser _AuthenticatedUser;
		private UserAuthenticationState _AuthenticationState;
        private IUserRightItems _UserRights;

        private IClassFactory _ClassFactory;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// The constructor of the ApplicationService module.
        /// </summary>
        public ApplicationContextServiceUser(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            // Must come after the _ClassFactory assignment, because subscribing resolves the
            // message manager through the factory.
            SubscribeToMessages();

            // Going through the property also resets AttemptsDone and raises notifications, so
            // AttemptsLeft starts at 3 - 0 = 3.
            MaximumAttempts = 3;
            _AttemptsDone = 0;
            _AuthenticatedUser = null;
            _AuthenticationState = UserAuthenticationState.NotAuthenticated;
        }

        #endregion Constructor

        #region Private properties

        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }
                return _MessageManager;
            }
        }

        #endregion Private properties

        #region Public properties

        public int MaximumAttempts
        {
            get
            {
                return _MaximumAttempts;
            }
            set
            {
                _MaximumAttempts = value;
                // Changing the limit restarts counting: setting 5 after 2 attempts gives
                // AttemptsLeft 5, not 3.
                AttemptsDone = 0;

                Changed("MaximumAttempts");
                Changed("AttemptsLeft");
            }
        }

        public int AttemptsDone
        {
            get
            {
                return _AttemptsDone;
            }
            private set
            {
                _AttemptsDone = value;

                Changed("AttemptsDone");
                // AttemptsLeft depends on this value, so its change is announced here as well.
                Changed("AttemptsLeft");
            }
        }

        public int AttemptsLeft
        {
            get
            {
                // The result is not clamped; if AttemptsDone ever exceeded MaximumAttempts it
                // would be negative, e.g. 3 - 4 = -1.
                return MaximumAttempts - AttemptsDone;
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                return !(_AuthenticatedUser == null);
            }
        }

        public IUser AuthenticatedUser
        {
            get
            {
                return _AuthenticatedUser;
            }
            set
            {
                // A null value is ignored, so this setter cannot clear the user, and once a user
                // is set IsAuthenticated stays true.
                if (value == null)
                {
                    return;
                }

                _AuthenticatedUser = value;
                // Changes on the user object are passed on as a notification from this service
                // through OnAuthenticatedUserChanged.
                _AuthenticatedUser.OnChanged += OnAuthenticatedUserChanged;
                
                // Setting or replacing the user clears the attempt count, so AttemptsLeft returns
                // to MaximumAttempts.
                AttemptsDone = 0;

                Changed("AuthenticatedUser");
                Changed("IsAuthenticated");
            }
        }

        public UserAuthenticationState UserAuthenticationState
        {
            get
            {
                return _AuthenticationState;
            }
            set
            {
                // Kept separate from AuthenticatedUser; setting one never changes the other.
                _AuthenticationState = value;

                Changed("UserAuthenticationState");
            }
        }

        /// <summary>
        /// Explicit interface event that forwards to the base PropertyChanged event, so interface
        /// subscribers get every notification raised through Changed.
        /// </summary>
        event PropertyChangedEventHandler IApplicationContextServiceUser.OnChanged
        {
            add
            {
                base.PropertyChanged += value;
            }
            remove
            {
                base.PropertyChanged -= value;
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
                // Unlike the other settable properties, assigning the rights raises no change
                // notification.
                _UserRights = value;
            }
        }

        #endregion Public properties

        #region Private methods
        /// <summary>
        /// Method that is called when the something on the authenticated user changes
        /// </summary>
        private void OnAuthenticatedUserChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised under the same name whichever property of the user changed, so listeners
            // learn only that the user object changed.
            Changed("UserAuthenticated");
        }

        #endregion Private methods

        #region Message

        private void SubscribeToMessages()
        {
            MessageManager.Subscribe<DefaultLanguageForCurrentUserHasChangedMessage>(OnLanguageForAuthenticatedUserChanged);
            MessageManager.Subscribe<UserUpdatedMessage>(OnUserUpdated);
        }

        private void OnLanguageForAuthenticatedUserChanged(DefaultLanguageForCurrentUserHasChangedMessage msg)
        {
            // Writes straight onto the current user object, so an authenticated user must already
            // be set.
            AuthenticatedUser.Language = msg.Language;
        }

        private void OnUserUpdated(UserUpdatedMessage msg)
        {
            // Any exception thrown while comparing, for example when no user is set yet, is
            // discarded and the message has no effect.
            try
            {
                // A match needs both the user ID and the installation ID to be equal; it replaces
                // the whole object through the setter, which resets AttemptsDone.
                if (msg.User.ID == AuthenticatedUser.ID && msg.User.Installation.ID == AuthenticatedUser.Installation.ID)
                {
                    AuthenticatedUser = msg.User;
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
