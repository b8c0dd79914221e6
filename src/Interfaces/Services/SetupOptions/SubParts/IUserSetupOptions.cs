/*
 * Holds user-scoped options with a single lockchart part, keyed by both installation ID and user
 * ID. Saving is per field, through an integer field ID and an untyped value that the compiler does
 * not check.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Installation;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;

namespace Interfaces.Services.SetupOptions.SubParts
{
    public interface IUserSetupOptions
    {
        IUserSetupOptionsLockchart Lockchart { get; }

        Task LoadUserSetupOptionsAsync(int idInstallation, int idUser);

        Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value);
    }
}
