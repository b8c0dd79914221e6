/*
 * Programs a remote PD by ID through the remote PD service. The marking prompt is requested only
 * when the marking given at construction is null, empty or whitespace. The service receives the
 * marking option, filled or not, and the reprogram flag, and the result goes through the default
 * display, which only asks to remove the element.
 */
using System.Threading.Tasks;
using Interfaces.Services;
using Optional;
using ParametersManager.Parameters.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableRemotePd : IProgrammableElement
    {
        private readonly string _marking;
        private readonly int _id;
        private readonly IRemotePDsService _remotePDsService;

        public ProgrammableRemotePd(string marking, int id, IRemotePDsService remotePDsService)
        {
            _marking = marking;
            _id = id;
            _remotePDsService = remotePDsService;
        }

        public bool ShouldAskToProvideMarking => string.IsNullOrWhiteSpace(_marking);

        public async Task<IProgrammingResult> CallServiceProgramming(Option<string> marking, bool reprogram)
        {
            // The stored marking is used only for the prompt decision; the service receives the
            // marking option argument.
            Interfaces.Programming.IRemotePDProgrammingResult result = await _remotePDsService.ProgramRemotePDAsync(_id, marking, reprogram);
            return new DefaultProgrammingResult(result, new ProgrammingCardRemotePDResultParameter(result));
        }
    }
}
