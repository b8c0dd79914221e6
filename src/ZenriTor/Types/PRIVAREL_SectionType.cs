/*
 * Lists 27 section types, Unknown as 0 through SystemIDCard as 26 by declaration order, so moving
 * or inserting a member renumbers every one after it.
 */
namespace ZenriTor.Types
{
    public enum PRIVAREL_SectionType
    {
        Unknown,
        Downloaders,
        Bootloaders,
        Customers,
        Firmwares,
        ElectronicProducts,
        Systems,
        SystemCounters,
        RemotePDs,
        MechanicalPositions,
        LocalPDs,
        ListRecordVersion,
        KeyGroups,
        ElectronicKeys,
        Cylinders,
        KeyAccesses,
        CKeys,
        SetupData,
        Installations,
        DownloadersBySystem,
        BootloadersBySystem,
        FirmwaresBySystem,
        ElectronicProductsBySystem,
        UsersBySystem,
        Reseller,
        CLIQSecureSystemInfo,
        SystemIDCard
    }
}
