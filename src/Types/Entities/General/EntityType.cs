/*
 * Kinds of entity, with Unknown at zero; Firmware at fifteen is a member apart from Firmwares at
 * twelve, so the two do not compare equal.
 */
namespace Types.Entities.General
{
    public enum EntityType
    {
        Unknown = 0,
        User = 1,
        AAKey = 2,
        Installation = 3,
        Reseller = 4,
        System = 5,
        Downloader = 6,
        Customer = 7,
        Cylinder = 8,
        ElectronicKey = 9,
        KeyGroup = 10,
        CKey = 11,
        Firmwares = 12,
        ElectronicProduct = 13,
        RemotePD = 14,
        // Other names the callers use.
        Firmware = 15,
    }
}
