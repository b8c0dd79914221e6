/*
 * Extends IDataContainer with a single settable ISystemContext property.
 */
using Interfaces.Services;

namespace Interfaces.DataContainers.Specifics
{
    public interface ICLIQGoSystemDataContainer : IDataContainer
    {
        ISystemContext SystemContext { get; set; }
    }
}
