/*
 * Item kinds in the cylinder list, with Unknown at zero; the callers' extra names follow from
 * three.
 */
namespace Types.CylinderList
{
    public enum CylinderListItemType
    {
        Unknown = 0,
        CylinderCLIQExpress = 1,
        CylinderKeybank = 2,
        // Other names the callers use.
        Chamber = 3,
        Cylinder = 4,
        CylinderComponent = 5,
        CylinderItem = 6,
        FolderItem = 7,
    }
}
