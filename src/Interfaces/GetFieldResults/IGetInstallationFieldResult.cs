/*
 * One field value of an installation, addressed by field ID.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetInstallationFieldResult
    {
        int IDInstallation { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
