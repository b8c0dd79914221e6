/*
 * Pairs a description with a URL string for one deployment environment.
 */
namespace Interfaces.UI.Configuration
{
    public interface IDCSDeploymentEnvironmentInformation
    {
        string Description { get; set; }

        string URL { get; set; }
    }
}
