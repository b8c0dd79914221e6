/*
 * Gives a firmware version as integer major, minor and stamp parts.
 */
namespace Interfaces.Services.FileFormats.ThirdParty.CMX
{
    public interface ICMXFirmwareVersion
    {
        int Major { get; set; }
        int Minor { get; set; }
        int Stamp { get; set; }
    }
}
