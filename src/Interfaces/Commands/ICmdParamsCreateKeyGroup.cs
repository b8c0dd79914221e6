/*
 * Parameter object that carries only the system context for creating a key group.
 */
using Interfaces.Services;

namespace Interfaces.Commands
{
    public interface ICmdParamsCreateKeyGroup
    {
        ISystemContext SystemContext { get; set; }
    }
}
