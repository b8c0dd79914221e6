/*
 * One PD setup field value for a user in an installation, addressed by field ID.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetPDSetupFieldResult
    {
        int IDInstallation { get; set; }
        int IDUser { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
