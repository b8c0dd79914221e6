/*
 * One field value of a key group, addressed by installation, system, group and field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetKeyGroupFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDKeyGroup { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
