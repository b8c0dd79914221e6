/*
 * Reports whether changes are pending or being saved, and offers save and leave checks that each
 * return Task<bool>.
 */
using System.Threading.Tasks;

namespace Interfaces.UI.Lockchart
{
    public interface ILockchartPendingChangesSaver
    {
        bool HasChangesPending { get; }

        bool IsSaving { get; }

        Task<bool> PerformSave();

        Task<bool> CanLeave();
    }
}
