using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.GetFieldResults;
using Types;

namespace Interfaces.Actions
{
    /// <summary>
    /// Actions for creating and editing installations and their rights.
    /// </summary>
    public interface IInstallationActions
    {
        void ShowInstallationCard(IInstallation installation);
        void ShowNewInstallationCard();
        /// <summary>
        /// Creates the installation under the given reseller and user, with its initial rights.
        /// </summary>
        Task CreateInstallation(IReseller reseller, IUser user, IInstallation installation, ObservableCollection<IInstallationRightsItem> installationRights);
        IGetInstallationFieldResult GetInstallationField(int idInstallation, int idField);
        /// <summary>
        /// Field edits pass the field id and both old and new values, so stored data can be checked
        /// before writing.
        /// </summary>
        void SetInstallationField(IInstallation installation, int idInstallation, int idField, object oldValue, object newValue);
        /// <summary>
        /// The right is picked by the enum, not by a numeric field id.
        /// </summary>
        Task SetInstallationRightAsync(IInstallation installation, InstallationRightId idInstallationRight, object oldValue, object newValue);
        /// <summary>
        /// The installation the lists and the user's rights read, with its rights loaded; the
        /// user's rights there are read before the lists are told.
        /// </summary>
        Task SetCurrentInstallation(IInstallation installation);
    }
}
