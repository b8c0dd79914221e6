/*
 * Identifies one of twenty lists, from Unknown at 0 to RemotePDs at 19, all numbered implicitly,
 * so inserting a member shifts every later value.
 */
namespace Types.ListID
{
    public enum ListIDType
    {
        Unknown,
        UsersAllSystems,
        Users,
        Installations,
        AAKeys,
        Downloaders,
        Firmwares,
        ElectronicProducts,
        Systems,
        KeyListCLIQGo,
        Cylinders,
        CKeys,
        Customers,
        Resellers,
        KeyListCWM,
        CylinderGroups,
        SystemsAllInstallations,
        Lockchart,
        Bootloaders,
        RemotePDs
    }
}
