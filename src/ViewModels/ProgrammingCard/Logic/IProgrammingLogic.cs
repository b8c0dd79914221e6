using System.Threading.Tasks;

namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// Programs the element of the programming card, one method per element type.
    /// </summary>
    public interface IProgrammingLogic
    {
        Task ProgramReplacementAAKey();
        Task ProgramReplacementAAKeyForPaperKeys();
        Task ProgramAAKey();
        Task ProgramRKey();
        Task ProgramElectronicKey();
        Task ProgramCylinder();
        Task ProgramCKey();
        Task ProgramRemotePD();
    }
}
