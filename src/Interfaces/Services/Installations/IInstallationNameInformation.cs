/*
 * Pairs an integer installation ID with its name string.
 */
namespace Interfaces.Services.Installations
{
    public interface IInstallationNameInformation
    {
        int ID { get; set; }

        string Name { get; set; }
    }
}
