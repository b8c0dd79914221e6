/*
 * Holds the username and language strings supplied when creating a new installation.
 */
namespace Interfaces.Services.Installations
{
    public interface ICreateNewInstallationUserInformation
    {
        string Username { get; set; }

        string Language { get; set; }
    }
}
