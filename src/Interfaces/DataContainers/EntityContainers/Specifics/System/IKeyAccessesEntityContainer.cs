/*
 * Reports as a bool whether dynamic full accesses must be removed for the given key ids.
 */
namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IKeyAccessesEntityContainer
    {
        bool NeedsToRemoveDynamicFullAccesses(int idInstallation, int idSystem, int[] keyIds);
    }
}
