using Interfaces.Managers;
using Interfaces.Programming;

namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// The dialogs a programming result can show.
    /// </summary>
    public interface IProgrammingResultUiProcessor
    {
        void ShowPinPuk(ISystemKeyProgrammingResult result);
        void NotifyReplaced();
        void AskToRemove(object result, IBaseParameter parameter);
    }
}
