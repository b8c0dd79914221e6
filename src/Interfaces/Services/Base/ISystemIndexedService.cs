/*
 * Marks a service that is bound to a settable system context.
 */
namespace Interfaces.Services.Base
{
    public interface ISystemIndexedService
    {
        ISystemContext SystemContext { get; set; }
    }
}
