using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's InstallationDispatcher.
    /// </summary>
    public class InstallationEntityContainer : TransceiverEntityContainer, IInstallationEntityContainer
    {
        public InstallationEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IInstallationsRangeInformation GetInstallationsRange(int rangeFrom, int rangeTo)
        {
            return Transceiver.InstallationDispatcher.GetInstallationsRange(rangeFrom, rangeTo);
        }

        public IInstallation GetInstallationByID(int idInstallation)
        {
            return Transceiver.InstallationDispatcher.GetInstallationByID(idInstallation);
        }

        public int SetInstallationField(int idInstallation, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.InstallationDispatcher.SetInstallationField(idInstallation, recordVersion, idField, oldValue, newValue);
        }

        public Task<ICreateNewInstallationResult> CreateNewInstallationAsync(ICreateNewExpressInstallationInfo newInstallationData, IInstallationRights newInstallationRights, ICreateNewInstallationUserInformation newUserData, ICreateNewInstallationResellerInformation newResellerData)
        {
            return Transceiver.InstallationDispatcher.CreateNewInstallationAsync(newInstallationData, newInstallationRights, newUserData, newResellerData);
        }

        public Task<List<IInstallationNameInformation>> GetInstallationNamesAsync()
        {
            return Transceiver.InstallationDispatcher.GetInstallationNamesAsync();
        }

        public Task SetInstallationAsync(IInstallation installation)
        {
            return Transceiver.InstallationDispatcher.SetInstallationAsync(installation);
        }

        public IEntityList<IInstallation> GetAllInstallations()
        {
            return Transceiver.InstallationDispatcher.GetAllInstallations();
        }

        public Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCode(AACompanyCode companyCode)
        {
            return Transceiver.InstallationDispatcher.GetInstallationsByAACompanyCodeAsync(companyCode);
        }

        public Task<IInstallation> GetInstallationByTypeAsync(InstallationType installationType)
        {
            return Transceiver.InstallationDispatcher.GetInstallationByTypeAsync(installationType);
        }
    }
}
