/*
 * Extends IDataContainer with a single settable ISystemContext, matching
 * ICLIQGoSystemDataContainer.
 */
using Interfaces.Services;

namespace Interfaces.DataContainers.Specifics
{
    public interface IStandardCLIQSystemDataContainer : IDataContainer
    {
        ISystemContext SystemContext { get; set; }
    }
}
