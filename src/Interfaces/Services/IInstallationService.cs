using Interfaces.Collections;
using Interfaces.Entities.Installation;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;

using Types.General;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to work installations.
    /// </summary>
    public interface IInstallationService
    {
        /// <summary>
        /// Gets the installations range specified.
        /// </summary>
        /// <param name="rangeFrom">Start of range.</param>
        /// <param name="rangeTo">End of range.</param>
        /// <returns>The installations range specified.</returns>
        IInstallationsRangeInformation GetInstallationsRange ( int rangeFrom , int rangeTo );

        /// <summary>
        /// Gets an installation by identifier.
        /// </summary>
        /// <param name="idInstallation">Installation identifier.</param>
        /// <returns>The installation.</returns>
        Task<IInstallation> GetInstallationByIDAsync ( int idInstallation );

        /// <summary>
        /// Gets an installation by identifier.
        /// </summary>
        /// <param name="idInstallation">Installation identifier.</param>
        /// <returns>The installation.</returns>
        IInstallation GetInstallationByID ( int idInstallation );

        /// <summary>
        /// Sets a new value to a installation field.
        /// </summary>
        /// <param name="idInstallation">Installation identifier.</param>
        /// <param name="idField">Identifier of the field to be changed.</param>
        /// <param name="recordVersion">Installation record version.</param>
        /// <param name="oldValue">Current value of the field</param>
        /// <param name="newValue">New value of the new field.</param>
        /// <returns>The operation result.</returns>
        int SetInstallationField ( int idInstallation , int recordVersion , int idField , object oldValue , object newValue );

        /// <summary>
        /// Create a new installation.
        /// </summary>
        /// <returns>The created installation.</returns>
        Task<ICreateNewInstallationResult> CreateNewInstallationAsync ( ICreateNewExpressInstallationInfo newInstallationData , IInstallationRights installationRights , ICreateNewInstallationUserInformation newUserData, ICreateNewInstallationResellerInformation newResellerData );

        /// <summary>
        /// Gets a list of the names of the installations.
        ///
        /// For security reasons, do NOT transfer installations ids to a client environment.
        /// </summary>
        /// <returns>List of names and marking numbers of te installations.</returns>
        Task<List<IInstallationNameInformation>> GetInstallationNamesAsync ( );

        /// <summary>
        /// Gets all installations.
        /// </summary>
        /// <returns>The installations.</returns>
        Task<IEntityList<IInstallation>> GetAllInstallationsAsync ( );

        /// <summary>
        /// Gets all installations.
        /// </summary>
        /// <returns>The installations.</returns>
        IEntityList<IInstallation> GetAllInstallations();

        /// <summary>
        /// Gets the installations by AaCompanyCode.
        /// </summary>
        /// <param name="companyCode">The AaCompanyCOde of the installation.</param>
        Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCodeAsync ( AACompanyCode companyCode );

        /// <summary>
        /// Gets the installations by AaCompanyCode.
        /// </summary>
        /// <param name="companyCode">The AaCompanyCOde of the installation.</param>
        Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCode ( AACompanyCode companyCode );

        /// <summary>
        /// Set or update the value of the installation.
        /// </summary>
        /// <param name="installation">The installation.</param>
        Task SetInstallationAsync ( IInstallation installation );

        /// <summary>
        /// Get a manager installation by its installation type.
        /// </summary>
        /// <param name="installationType">The installation type.</param>
        /// <returns>The manager installation.</returns>
        Task<IInstallation> GetInstallationByTypeAsync ( InstallationType installationType );
    }
}
