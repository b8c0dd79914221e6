using System.Threading.Tasks;
using Optional;

namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// An element the programming card can program: says whether a marking must be asked for and
    /// calls the service that programs it.
    /// </summary>
    public interface IProgrammableElement
    {
        bool ShouldAskToProvideMarking { get; }
        Task<IProgrammingResult> CallServiceProgramming(Option<string> marking, bool reprogram);
    }
}
