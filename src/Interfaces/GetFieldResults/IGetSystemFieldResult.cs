/*
 * One field value of a system, addressed by installation, system and field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetSystemFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
