/*
 * Carries the name and notes strings used as input for an express installation.
 */
namespace Interfaces.Services.Installations
{
    public interface ICreateNewExpressInstallationInfo
    {
        string Name { get; set; }

        string Notes { get; set; }
    }
}
