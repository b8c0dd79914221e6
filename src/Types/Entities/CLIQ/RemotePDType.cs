/*
 * Remote PD kind in a byte: Unknown at zero, Wall at one, Mobile at two, and extra names from
 * three.
 */
namespace Types.Entities.CLIQ
{
    public enum RemotePDType : byte
    {
        Unknown = 0x00,
        Wall = 0x01,
        Mobile = 0x02,
        // Other names the callers use.
        Handheld = 3,
        SmallStationary = 4,
        SmartRelay = 5,
        Standard = 6,
        WALL_MOUNTED_CLIQ_REMOTE = 7,
    }
}
