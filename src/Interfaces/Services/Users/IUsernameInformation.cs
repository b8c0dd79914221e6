/*
 * Pairs a user ID and username with the ID of the installation they belong to.
 */
namespace Interfaces.Services.Users
{
    public interface IUsernameInformation
    {
        int IDInstallation { get; set; }

        int ID { get; set; }

        string Username { get; set; }
    }
}
