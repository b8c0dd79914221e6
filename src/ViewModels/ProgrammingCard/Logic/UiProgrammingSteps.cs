using System.Threading.Tasks;
using Optional;
using Types.Programming;

namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// The steps the card takes to program an element: the card's marking goes with the call only
    /// when the element asks for one, and the card asks the user for it when it holds none; the
    /// card shows the programming step, then the result is shown.
    /// </summary>
    public class UiProgrammingSteps
    {
        private readonly VMSimpleProgrammingCard _card;
        private readonly IProgrammingResultUiProcessor _resultUiProcessor;

        public UiProgrammingSteps(VMSimpleProgrammingCard card, IProgrammingResultUiProcessor resultUiProcessor)
        {
            _card = card;
            _resultUiProcessor = resultUiProcessor;
        }

        public async Task ExecuteProgrammingSteps(IProgrammableElement element)
        {
            if (element.ShouldAskToProvideMarking && string.IsNullOrEmpty(_card.Marking) && !_card.AskForMarking())
            {
                return;
            }

            Option<string> marking = element.ShouldAskToProvideMarking ? _card.Marking.SomeNotNull() : Option.None<string>();
            _card.SetProgrammingState(ProgrammingActionType.Programming);
            IProgrammingResult result = await element.CallServiceProgramming(marking, _card.Reprogram);
            result.Display(_resultUiProcessor);
        }
    }
}
