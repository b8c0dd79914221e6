/*
 * Sections a system loader reads; up to CKeys at ten, the names and values match
 * SaveSystemSection, and two extra names then take eleven and twelve.
 */
namespace Types.DataContainers.SystemLoaders
{
    public enum SystemLoaderSystemSection
    {
        None,
        SystemInformation,
        SystemCounters,
        MechanicalPositions,
        Cylinders,
        MechanicalKeys,
        KeyGroups,
        ElectronicKeys,
        RemotePDs,
        LocalPDs,
        CKeys,
        // Other names the callers use.
        MechanicalPlanning = 11,
        MobileKeys = 12,
    }
}
