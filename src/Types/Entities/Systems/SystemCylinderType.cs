/*
 * Cylinder kind of a system, stored in a byte, with Unknown at zero and extra names from three.
 */
namespace Types.Entities.Systems
{
    public enum SystemCylinderType : byte
    {
        Unknown = 0x00,
        eCLIQ = 0x01,
        Others = 0x02,
        // Other names the callers use.
        Axial = 3,
        C3000 = 4,
        C4000 = 5,
        PaperFactorySystemJob = 6,
        Radial = 7,
        Undefined = 8,
    }
}
