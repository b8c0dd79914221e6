using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Utils;
using MessagesManager.Messages.ViewManager;
using OnlineSOs.Misc;
using ParametersManager.Parameters.MagneticCard;
using Types.Views;
using Validators.SystemIdCards;

namespace Actions.SystemIDCards
{
    /// <summary>
    /// Actions that start from a swiped system ID card, and the system PIN code card a server
    /// reply asks for.
    /// </summary>
    public class SystemIDCardActions : ActionBase, ISystemIDCardActions, IPINCodeShowingManager
    {
        private readonly IClassFactory _classFactory;
        private readonly IMagneticCardActions _magneticCardActions;
        private readonly ISystemIdCardValidator _validator;

        public SystemIDCardActions(IClassFactory classFactory, IMagneticCardActions magneticCardActions, ISystemIdCardValidator validator)
        {
            _classFactory = classFactory;
            _magneticCardActions = magneticCardActions;
            _validator = validator;
        }

        /// <summary>
        /// A card that is not entered or not valid asks the server for nothing.
        /// </summary>
        public async Task GetIDCardAndCallGeneratePINCodeSheet()
        {
            var card = _magneticCardActions.SwipeToReadIDCardNo();

            if (card == null || !_validator.IsValid(card.CardId))
            {
                return;
            }

            await _classFactory.Managers.ServiceManager().GetService<ISystemsService>().GenerateNewPINCodeBatchAsync(card.CardId);
        }

        /// <summary>
        /// The card is shown modally; the code typed in is taken out of the parameters as it is
        /// read, and null stands for a card closed without one.
        /// </summary>
        public ProtectedString ShowSystemPINCodeCard()
        {
            var parameters = _classFactory.Managers.ParameterManager();
            _classFactory.Managers.MessageManager().Process(new OpenViewMessage(ViewType.PINCodeAuthentication));
            if (!parameters.ExistsParameter<PINCodeParameter>())
            {
                return null;
            }

            var typed = parameters.GetParameter<PINCodeParameter>();
            parameters.DeleteParameter(typed);
            return typed.PIN;
        }
    }
}
