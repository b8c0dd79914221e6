/*
 * Options variant for remote PD firmware: None at zero and Unknown at three, after Normal and
 * KeyUpdater; extra names follow from four.
 */
namespace Types.ElectronicProducts.Firmwares
{
    public enum RemotePDOptionsType
    {
        None = 0,
        Normal = 1,
        KeyUpdater = 2,
        Unknown = 3,
        // Other names the callers use.
        BatteryOptions = 4,
        FastOptions = 5,
        MultipleFCodes = 6,
        NormalFirmware = 7,
        SingleFcode = 8,
    }
}
