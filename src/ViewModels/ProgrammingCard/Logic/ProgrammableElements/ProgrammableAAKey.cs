/*
 * Programs an AA key with the given ID through the AA key service, so a marking is mandatory. If
 * the marking option is empty, ValueOrFailure throws with the given text. The service result is
 * wrapped as a system key result, which shows PIN/PUK data and then asks to remove the key.
 */
using System.Threading.Tasks;
using Interfaces.Programming;
using Interfaces.Services;
using Optional.Unsafe;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableAAKey : IProgrammableElement
    {
        private readonly int _id;
        private readonly IAAKeysService _aaKeyService;

        public ProgrammableAAKey(int id, IAAKeysService aaKeyService)
        {
            _id = id;
            _aaKeyService = aaKeyService;
        }

        /// <summary>
        /// Always true, so the marking prompt is requested for every AA key.
        /// </summary>
        public bool ShouldAskToProvideMarking => true;
        public async Task<IProgrammingResult> CallServiceProgramming(Optional.Option<string> marking, bool reprogram)
        {
            // The reprogram flag is not used; the service receives only the ID and the marking.
            IAAKeyProgrammingResult result = await _aaKeyService.ProgramAAKeyAsync(_id, marking.ValueOrFailure("Marking should be mandatory for AA Key"));
            return new SystemKeyProgrammingResult(result, new ProgrammingCardAAKeyResultParameter(result));
        }
    }
}
