/*
 * One field value of an ASIC2 firmware record in an installation, returned as object.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetASIC2FirmwareFieldResult
    {
        int IDInstallation { get; set; }
        int IDFirmware { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
