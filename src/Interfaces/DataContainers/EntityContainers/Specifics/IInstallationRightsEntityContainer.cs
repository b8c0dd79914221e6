/*
 * Reads installation rights by installation id and updates one right, chosen by
 * InstallationRightId rather than an int field id, returning the updated IInstallationRights.
 */
using Interfaces.Services.Functionality;
using System.Threading.Tasks;
using Types;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IInstallationRightsEntityContainer
    {
        void ClearData();

        IInstallationRights GetInstallationRightsByID(int idInstallation);

        Task<IInstallationRights> SetInstallationRightFieldAsync(int idInstallation, int recordVersion, object oldValue, object newValue, InstallationRightId rightId);
    }
}
