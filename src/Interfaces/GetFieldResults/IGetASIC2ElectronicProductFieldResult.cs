/*
 * One field value of an ASIC2 electronic product in an installation, returned as an untyped
 * object.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetASIC2ElectronicProductFieldResult
    {
        int IDInstallation { get; set; }
        int IDElectronicProduct { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
