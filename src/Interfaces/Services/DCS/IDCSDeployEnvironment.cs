/*
 * Describes a deployment environment by its description text and an HRef string.
 */
namespace Interfaces.Services.DCS
{
    public interface IDCSDeployEnvironment
    {
        string Description { get; set; }
        string HRef { get; set; }
    }
}
