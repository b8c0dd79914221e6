using Interfaces.Actions;
using Interfaces.ClassFactory;
using MessagesManager.Messages.MagneticCard;
using MessagesManager.Messages.ViewManager;
using OnlineSOs;
using ParametersManager.Parameters.MagneticCard;
using Types.MagneticCard;
using Types.Views;

namespace Actions.MagneticCard
{
    /// <summary>
    /// Each swipe opens the swipe-or-type-in view for one operation and returns the card entered
    /// there, or null when the view is closed without one.
    /// </summary>
    public class MagneticCardActions : ActionBase, IMagneticCardActions
    {
        private readonly IClassFactory _classFactory;

        public MagneticCardActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public SystemIdCardInfo SwipeToReadIDCardNo() => Swipe(MagneticCardOperation.ReadIDCard);

        public SystemIdCardInfo SwipeToReadCYMENEX() => Swipe(MagneticCardOperation.ReadCYMENEX);

        public SystemIdCardInfo SwipeToAssignIDCardNoToSystem() => Swipe(MagneticCardOperation.AssignIDCardToSystem);

        public SystemIdCardInfo SwipeToAssignCYMENEXToSystem() => Swipe(MagneticCardOperation.AssignCYMENEXToSystem);

        private SystemIdCardInfo Swipe(MagneticCardOperation operation)
        {
            var messageManager = _classFactory.Managers.MessageManager();
            SystemIdCardInfo card = null;
            void OnEntered(SystemIdCardEnteredMessage m) => card = new SystemIdCardInfo(m.CardId, m.CardVersion);

            // The view reads the operation text when it opens; Process returns once it is closed.
            _classFactory.Managers.ParameterManager().AddParameter(new SwipeMagneticCardOperationTextParameter(operation));
            messageManager.Subscribe<SystemIdCardEnteredMessage>(OnEntered);
            try
            {
                messageManager.Process(new OpenViewMessage(ViewType.MagneticCardSwipeOrTypeIn));
            }
            finally
            {
                messageManager.Unsubscribe<SystemIdCardEnteredMessage>(OnEntered);
            }

            return card;
        }
    }
}
