/*
 * Declares installation operations: paged reads, lookup by id, by type or by company code, and a
 * list of all installations or only their names. It also covers field edits, saving a whole
 * installation and creating a new one.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Services.Installations;
using System.Threading.Tasks;
using System.Collections.Generic;
using Interfaces.Services.Functionality;

using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IInstallationTransceiverDispatcher
    {
        IInstallationsRangeInformation GetInstallationsRange(int rangeFrom, int rangeTo);

        IInstallation GetInstallationByID(int idInstallation);

        int SetInstallationField(int idInstallation, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// Creation takes four parts at once, the express installation info, the rights, the user
        /// data and the reseller data, and returns a result object.
        /// </summary>
        Task<ICreateNewInstallationResult> CreateNewInstallationAsync(ICreateNewExpressInstallationInfo newInstallationData,
                IInstallationRights newInstallationRights, ICreateNewInstallationUserInformation newUserData,
                ICreateNewInstallationResellerInformation newResellerData);

        Task<List<IInstallationNameInformation>> GetInstallationNamesAsync();

        IEntityList<IInstallation> GetAllInstallations();

        Task SetInstallationAsync(IInstallation installation);

        /// <summary>
        /// Returns a single installation for the given InstallationType rather than a list.
        /// </summary>
        Task<IInstallation> GetInstallationByTypeAsync(InstallationType installationType);

        Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCodeAsync(AACompanyCode companyCode);
    }
}
