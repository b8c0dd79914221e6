/*
 * Sections of a system that a save can cover, implicitly numbered from None at zero to KeyAccesses
 * at eleven.
 */
namespace Types.DataContainers.SystemLoaders
{
    public enum SaveSystemSection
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
        KeyAccesses
    }
}
