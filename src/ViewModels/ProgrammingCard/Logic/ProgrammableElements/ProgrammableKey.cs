/*
 * Programs an electronic key through the electronic key service. The marking prompt is requested
 * only when the key's current Marking is null, empty or whitespace. The service receives the key's
 * ID, the marking option, the flag for removing full access on dynamic keys and the reprogram
 * flag. Its result goes through the default display, which asks to remove the key.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Optional;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableKey : IProgrammableElement
    {
        private readonly IElectronicKey _item;
        /// <summary>
        /// Fixed at construction; changing the card's setting afterwards does not affect this
        /// element.
        /// </summary>
        private readonly bool _removeFullAccessForDynamicKeys;
        private readonly IElectronicKeysService _electronicKeysService;

        public ProgrammableKey(IElectronicKey item, bool removeFullAccessForDynamicKeys, IElectronicKeysService electronicKeysService)
        {
            _item = item;
            _removeFullAccessForDynamicKeys = removeFullAccessForDynamicKeys;
            _electronicKeysService = electronicKeysService;
        }

        /// <summary>
        /// Read from the key object on each evaluation, so it reflects that object's Marking at the
        /// time of the check.
        /// </summary>
        public bool ShouldAskToProvideMarking => string.IsNullOrWhiteSpace(_item.Marking);

        public async Task<IProgrammingResult> CallServiceProgramming(Option<string> marking, bool reprogram)
        {
            Interfaces.Programming.IElectronicKeyProgrammingResult result = await _electronicKeysService.ProgramElectronicKeyAsync(_item.ID, marking, _removeFullAccessForDynamicKeys, reprogram);
            return new DefaultProgrammingResult(result, new ProgrammingCardElectronicKeyResultParameter(result));
        }
    }
}
