/*
 * Displays the result for AA, R and replacement AA keys. Display shows the PIN/PUK data first and
 * then asks to remove the key, passing the same result object to both calls.
 */
using Interfaces.Managers;
using Interfaces.Programming;

namespace ViewModels.ProgrammingCard.Logic.ProgrammingResults
{
    public class SystemKeyProgrammingResult : IProgrammingResult
    {
        private readonly ISystemKeyProgrammingResult _result;
        private readonly IBaseParameter _parameter;

        public SystemKeyProgrammingResult(ISystemKeyProgrammingResult result,
            IBaseParameter parameter)
        {
            _result = result;
            _parameter = parameter;
        }
        public void Display(IProgrammingResultUiProcessor programmingResultUiProcessor)
        {
            programmingResultUiProcessor.ShowPinPuk(_result);
            programmingResultUiProcessor.AskToRemove(_result, _parameter);
        }
    }
}
