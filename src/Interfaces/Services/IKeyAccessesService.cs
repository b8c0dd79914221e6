namespace Interfaces.Services
{
    /// <summary>
    /// Interface to the service that gets information about key accesses.
    /// </summary>
    public interface IKeyAccessesService
    {
        /// <summary>
        /// Tells whether removing the given keys from the system requires dynamic full accesses to
        /// be removed too.
        /// </summary>
        bool NeedsToRemoveDynamicFullAccesses ( int idInstallation , int idSystem , int[] keyIds );
    }
}
