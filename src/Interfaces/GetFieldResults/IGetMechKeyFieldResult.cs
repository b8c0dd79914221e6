/*
 * One field value of a mechanical key, addressed by installation, system, mechanical position, key
 * and field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetMechKeyFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDMechPos { get; set; }
        int IDMechKey { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
