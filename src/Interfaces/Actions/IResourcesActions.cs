/*
 * Declares awaited actions that add and delete the fixed report resources.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IResourcesActions
    {
        // Initial Reports
        Task AddFixedReportResources();
        Task DeleteFixedReportResources();
    }
}
