/*
 * Device codes with explicit values: Unknown is 0, Downloader 5 and Firmware 6.
 */
namespace CLIQAPI.Types.Firmware
{
    public enum CLIQAPIDeviceCode
    {
        Unknown = 0,
        Downloader = 5,
        Firmware = 6
    }
}
