/*
 * Where a cylinder was created, with Unknown at zero; the callers' extra names follow from three.
 */
namespace Types.Entities.Systems
{
    public enum CylinderCreationPlace
    {
        Unknown = 0,
        Factory = 1,
        Locally = 2,
        // Other names the callers use.
        Cylinders = 3,
        KeyCutting = 4,
        Lab = 5,
        Manufacturer = 6,
        None = 7,
    }
}
