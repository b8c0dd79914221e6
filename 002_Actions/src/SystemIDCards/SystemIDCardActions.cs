using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Validators.SystemIdCards;

namespace Actions.SystemIDCards
{
    /// <summary>
    /// Actions that start from a swiped system ID card.
    /// </summary>
    public class SystemIDCardActions : ActionBase, ISystemIDCardActions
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
    }
}
