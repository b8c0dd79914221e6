/*
 * One field value of a cylinder, held as object and addressed by installation, system, cylinder
 * and field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetCylinderFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDCylinder { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
