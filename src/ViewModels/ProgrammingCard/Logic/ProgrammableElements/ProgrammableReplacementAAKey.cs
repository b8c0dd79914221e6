/*
 * Programs a replacement key through the AA key service without any element ID; the only input is
 * the marking. The marking is always requested and must be present, since ValueOrFailure throws
 * otherwise. The reprogram flag is not used, and the result is shown as a system key result,
 * PIN/PUK first and then the removal request.
 */
using System.Threading.Tasks;
using Interfaces.Programming;
using Interfaces.Services;
using Optional.Unsafe;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableReplacementAAKey : IProgrammableElement
    {
        private readonly IAAKeysService _aaKeyService;

        public ProgrammableReplacementAAKey(IAAKeysService aaKeyService)
        {
            _aaKeyService = aaKeyService;
        }

        public bool ShouldAskToProvideMarking => true;

        public async Task<IProgrammingResult> CallServiceProgramming(Optional.Option<string> marking, bool reprogram)
        {
            IReplacementKeyProgrammingResult result = await _aaKeyService.ProgramReplacementKeyAsync(marking.ValueOrFailure("Marking should be mandatory for AA Key"));
            return new SystemKeyProgrammingResult(result, new ProgrammingCardReplacementKeyResultParameter(result));
        }
    }
}
