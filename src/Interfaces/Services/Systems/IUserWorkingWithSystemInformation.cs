/*
 * Identifies a user working with a system by user ID, username and person name, together with the
 * ID and name of the user's installation.
 */
using Interfaces.Entities.Misc;

namespace Interfaces.Services.Systems
{
    public interface IUserWorkingWithSystemInformation
    {
        int IDUser { get; set; }

        string Username { get; set; }

        IPersonName PersonName { get; set; }

        int IDInstallation { get; set; }

        string InstallationName { get; set; }
    }
}
