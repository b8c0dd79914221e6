/*
 * Displays the result of a replacement key made for paper keys. Display calls the UI processor in
 * a fixed order: show the PIN/PUK data, then the replaced notice, then the removal request.
 */
using Interfaces.Managers;
using Interfaces.Programming;

namespace ViewModels.ProgrammingCard.Logic.ProgrammingResults
{
    public class ReplacementForPaperKeysProgrammingResult : IProgrammingResult
    {
        private readonly ISystemKeyProgrammingResult _result;
        private readonly IBaseParameter _parameter;

        public ReplacementForPaperKeysProgrammingResult(ISystemKeyProgrammingResult result,
            IBaseParameter parameter)
        {
            _result = result;
            _parameter = parameter;
        }
        public void Display(IProgrammingResultUiProcessor programmingResultUiProcessor)
        {
            programmingResultUiProcessor.ShowPinPuk(_result);
            programmingResultUiProcessor.NotifyReplaced();
            // The same result object and parameter go to AskToRemove as to the earlier calls.
            programmingResultUiProcessor.AskToRemove(_result, _parameter);
        }
    }
}
