/*
 * Records four firmware capability flags: remote, multi-window schedule, expiration rights and
 * cylinder groups.
 */
namespace Interfaces.Services.FileFormats.ThirdParty.CMX
{
    public interface ICMXFirmwareCapabilities
    {
        bool Remote { get; set; }
        bool MultiWindowSchedule { get; set; }
        bool ExpirationRights { get; set; }
        bool CylinderGroups { get; set; }
    }
}
