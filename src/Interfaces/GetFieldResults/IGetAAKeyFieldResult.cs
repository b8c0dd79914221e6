/*
 * One field value, held as object, read for an AAkey in an installation and identified by field
 * ID.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetAAKeyFieldResult
    {
        int IDInstallation { get; set; }
        int IDAAkey { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
