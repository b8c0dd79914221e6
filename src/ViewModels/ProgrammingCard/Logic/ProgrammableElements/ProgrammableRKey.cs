/*
 * Programs an R key with the given ID through the AA key service, so a marking is mandatory. The
 * prompt is always requested, and ValueOrFailure throws with the given text if the option is
 * empty. The reprogram flag is not used, and the result is shown as a system key result: PIN/PUK
 * data first, then the removal request.
 */
using System.Threading.Tasks;
using Interfaces.Programming;
using Interfaces.Services;
using Optional.Unsafe;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableRKey : IProgrammableElement
    {
        private readonly int _id;
        private readonly IAAKeysService _aaKeyService;

        public ProgrammableRKey(int id, IAAKeysService aaKeyService)
        {
            _id = id;
            _aaKeyService = aaKeyService;
        }

        public bool ShouldAskToProvideMarking => true;

        public async Task<IProgrammingResult> CallServiceProgramming(Optional.Option<string> marking, bool reprogram)
        {
            IRKeyProgrammingResult result = await _aaKeyService.ProgramCLIQExpressKeyAsync(_id, marking.ValueOrFailure("Marking should be mandatory for RKey"));
            return new SystemKeyProgrammingResult(result, new ProgrammingCardRKeyResultParameter(result));
        }
    }
}
