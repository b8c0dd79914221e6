using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services.Functionality;
using Types;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CustomizationDispatcher.
    /// </summary>
    public class InstallationRightsEntityContainer : TransceiverEntityContainer, IInstallationRightsEntityContainer
    {
        public InstallationRightsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IInstallationRights GetInstallationRightsByID(int idInstallation)
        {
            return Transceiver.CustomizationDispatcher.GetInstallationRightsByID(idInstallation);
        }

        public Task<IInstallationRights> SetInstallationRightFieldAsync(int idInstallation, int recordVersion, object oldValue, object newValue, InstallationRightId rightId)
        {
            return Transceiver.CustomizationDispatcher.SetInstallationRightFieldAsync(idInstallation, recordVersion, oldValue, newValue, rightId);
        }
    }
}
