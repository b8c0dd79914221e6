/*
 * Programs a C key by ID through the C key service. The marking prompt is requested only when the
 * marking given at construction is null, empty or whitespace. The service receives the marking
 * option, filled or not, and the reprogram flag, and its result goes through the default display,
 * which only asks to remove the key.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Optional;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableCKey : IProgrammableElement
    {
        private readonly string _marking;
        private readonly int _id;
        private readonly ICKeysService _cKeysService;

        public ProgrammableCKey(string marking, int id, ICKeysService cKeysService)
        {
            _marking = marking;
            _id = id;
            _cKeysService = cKeysService;
        }

        public bool ShouldAskToProvideMarking => string.IsNullOrWhiteSpace(_marking);

        public async Task<IProgrammingResult> CallServiceProgramming(Option<string> marking, bool reprogram)
        {
            // The stored marking only decides whether to prompt; the service receives the marking
            // option argument.
            Interfaces.Programming.ICKeyProgrammingResult result = await _cKeysService.ProgramCKeyAsync(_id, marking, reprogram);
            return new DefaultProgrammingResult(result, new ProgrammingCardCKeyResultParameter(result));
        }
    }
}
