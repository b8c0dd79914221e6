/*
 * Element kinds of a CLIQ preparation: None is zero, the device kinds take one to five, and the
 * callers' extra names follow from six.
 */
namespace Types.CLIQPreparation
{
    public enum CLIQPreparationElementType
    {
        None = 0,
        SystemKey = 1,
        Key = 2,
        Cylinder = 3,
        WallPD = 4,
        MobilePD = 5,
        // Other names the callers use.
        Code = 6,
        KeyControl = 7,
        KeyNoControl = 8,
        Unknown = 9,
    }
}
