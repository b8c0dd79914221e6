/*
 * Holds a programming result of any type together with its parameter. On Display it only asks the
 * UI processor to request removal, with no PIN/PUK step. The C key, cylinder, electronic key and
 * remote PD elements use it.
 */
using Interfaces.Managers;

namespace ViewModels.ProgrammingCard.Logic.ProgrammingResults
{
    public class DefaultProgrammingResult : IProgrammingResult
    {
        private readonly object _result;
        private readonly IBaseParameter _parameter;

        public DefaultProgrammingResult(object result, IBaseParameter parameter)
        {
            _result = result;
            _parameter = parameter;
        }
        public void Display(IProgrammingResultUiProcessor programmingResultUiProcessor)
        {
            programmingResultUiProcessor.AskToRemove(_result, _parameter);
        }
    }
}
