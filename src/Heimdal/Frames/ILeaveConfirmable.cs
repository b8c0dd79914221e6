/*
 * An asynchronous check that answers whether the implementer may be left now.
 */
using System.Threading.Tasks;

namespace Heimdal.Frames
{
    public interface ILeaveConfirmable
    {
        Task<bool> CanLeave();
    }
}
