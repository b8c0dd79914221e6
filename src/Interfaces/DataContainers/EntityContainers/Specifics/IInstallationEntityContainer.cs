/*
 * Declares installation storage: paged ranges, lookup by id or by InstallationType, field updates,
 * whole-object saves, name listings and queries by company code. Creating an installation takes
 * express installation data, rights, a first user and reseller details in one call and returns an
 * ICreateNewInstallationResult.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IInstallationEntityContainer
    {
        void ClearData();

        IInstallationsRangeInformation GetInstallationsRange(int rangeFrom, int rangeTo);

        IInstallation GetInstallationByID(int idInstallation);

        int SetInstallationField(int idInstallation, int recordVersion, int idField, object oldValue, object newValue);

        Task<ICreateNewInstallationResult> CreateNewInstallationAsync(
            ICreateNewExpressInstallationInfo newInstallationData,
            IInstallationRights newInstallationRights,
            ICreateNewInstallationUserInformation newUserData,
            ICreateNewInstallationResellerInformation newResellerData);

        Task<List<IInstallationNameInformation>> GetInstallationNamesAsync();

        Task SetInstallationAsync(IInstallation installation);

        /// <summary>
        /// This call is synchronous, while the company-code query returns a Task, though both yield
        /// IEntityList&lt;IInstallation&gt;.
        /// </summary>
        IEntityList<IInstallation> GetAllInstallations();

        Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCode(AACompanyCode companyCode);

        /// <summary>
        /// Returns a single installation for the given type, not a list.
        /// </summary>
        Task<IInstallation> GetInstallationByTypeAsync(InstallationType installationType);
    }
}
