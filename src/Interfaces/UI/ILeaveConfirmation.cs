/*
 * Asynchronously answers, as a bool, whether leaving is allowed.
 */
using System.Threading.Tasks;

namespace Interfaces.UI
{
    public interface ILeaveConfirmation
    {
        Task<bool> CanLeave();
    }
}
