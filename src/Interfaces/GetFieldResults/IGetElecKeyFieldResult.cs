/*
 * One field value of an electronic key, addressed by installation, system, key group, key and
 * field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetElecKeyFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDKeyGroup { get; set; }
        int IDElecKey { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
