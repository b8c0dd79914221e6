/*
 * Loads and saves setup options at three scopes: a computer keyed by a string id, a user keyed by
 * installation and user ids, and an installation. Computer and user options are saved one field at
 * a time by idField. Installation options are saved as a whole combined data object.
 */
using System.Threading.Tasks;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface ISetupOptionsEntityContainer
    {
        Task<IComputerSetupOptionsCombinedData> LoadComputerSetupOptionsAsync(string idComputer);

        Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value);

        /// <summary>
        /// Stores the local PD port and speed for one computer in a call of its own, apart from the
        /// per-field save.
        /// </summary>
        Task SaveLocalPDComputerSetupOptionsAsync(string idComputer, int port, int speed);

        Task<IUserSetupOptionsCombinedData> LoadUserSetupOptionsAsync(int idInstallation, int idUser);

        Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value);

        void ClearData();

        IInstallationSetupOptionsCombinedData LoadInstallationSetupOptions(int idInstallation);

        Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation, IInstallationSetupOptionsCombinedData data);
    }
}
