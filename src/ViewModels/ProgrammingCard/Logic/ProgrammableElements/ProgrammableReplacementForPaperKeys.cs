/*
 * Programs a replacement key for paper keys, for a given company code, through the AA key service.
 * The marking is always requested and must be present; ValueOrFailure here throws without a custom
 * message. The reprogram flag is not used. The result type adds a replaced notice between the
 * PIN/PUK display and the removal request.
 */
using System.Threading.Tasks;
using Interfaces.Programming;
using Interfaces.Services;
using Optional.Unsafe;
using ParametersManager.Parameters.Programming;
using Types.General;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableReplacementForPaperKeys : IProgrammableElement
    {
        private readonly AACompanyCode _aaCode;
        private readonly IAAKeysService _aaKeyService;

        public ProgrammableReplacementForPaperKeys(AACompanyCode aaCode, IAAKeysService aaKeyService)
        {
            _aaCode = aaCode;
            _aaKeyService = aaKeyService;
        }

        public bool ShouldAskToProvideMarking => true;

        public async Task<IProgrammingResult> CallServiceProgramming(Optional.Option<string> marking, bool reprogram)
        {
            IReplacementKeyProgrammingResult result = await _aaKeyService.ProgramReplacementKeyForPaperKeysAsync(_aaCode, marking.ValueOrFailure());
            return new ReplacementForPaperKeysProgrammingResult(result, new ProgrammingCardReplacementKeyResultParameter(result));
        }
    }
}
