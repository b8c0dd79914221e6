/*
 * One field value of a CKey, addressed by installation, system, CKey and field IDs.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetCKeyFieldResult
    {
        int IDInstallation { get; set; }
        int IDSystem { get; set; }
        int IDCKey { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
