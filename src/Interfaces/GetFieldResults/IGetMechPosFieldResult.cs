/*
 * One field value of a mechanical position, addressed by installation, system, position and field
 * IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetMechPosFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDMechPos { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
