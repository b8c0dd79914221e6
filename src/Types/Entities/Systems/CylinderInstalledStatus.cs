/*
 * Installation status of a cylinder; Stock at one and InStock at three are different values.
 */
namespace Types.Entities.Systems
{
    public enum CylinderInstalledStatus
    {
        Unknown = 0,
        Stock = 1,
        Installed = 2,
        // Other names the callers use.
        InStock = 3,
        New = 4,
        None = 5,
        NotInstalled = 6,
        Previous = 7,
    }
}
