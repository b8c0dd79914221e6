using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CustomizationDispatcher.
    /// </summary>
    public class SetupOptionsEntityContainer : TransceiverEntityContainer, ISetupOptionsEntityContainer
    {
        public SetupOptionsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<IComputerSetupOptionsCombinedData> LoadComputerSetupOptionsAsync(string idComputer)
        {
            return Transceiver.CustomizationDispatcher.LoadComputerSetupOptionsAsync(idComputer);
        }

        public Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value)
        {
            return Transceiver.CustomizationDispatcher.SaveComputerSetupOptionsFieldAsync(idComputer, idField, value);
        }

        public Task SaveLocalPDComputerSetupOptionsAsync(string idComputer, int port, int speed)
        {
            return Transceiver.CustomizationDispatcher.SaveLocalPDComputerSetupOptionsAsync(idComputer, port, speed);
        }

        public Task<IUserSetupOptionsCombinedData> LoadUserSetupOptionsAsync(int idInstallation, int idUser)
        {
            return Transceiver.CustomizationDispatcher.LoadUserSetupOptionsAsync(idInstallation, idUser);
        }

        public Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value)
        {
            return Transceiver.CustomizationDispatcher.SaveUserSetupOptionsFieldAsync(idInstallation, idUser, idField, value);
        }

        public IInstallationSetupOptionsCombinedData LoadInstallationSetupOptions(int idInstallation)
        {
            return Transceiver.CustomizationDispatcher.LoadInstallationSetupOptions(idInstallation);
        }

        public Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation, IInstallationSetupOptionsCombinedData data)
        {
            return Transceiver.CustomizationDispatcher.SaveInstallationSetupOptionsToDatabaseAsync(idInstallation, data);
        }
    }
}
