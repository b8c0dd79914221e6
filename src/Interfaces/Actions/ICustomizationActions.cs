/*
 * Declares configuration actions for frames, DCS settings, the email server, preselected
 * electronic products and CLIQ preparation fields. Most updates carry a recordVersion, so the
 * caller passes the version of the record it edited along with the change.
 */
using System.Threading.Tasks;
using Interfaces.Entities.ElectronicProducts;
using Types.Views;
using OnlineSOs.Misc;
using Interfaces.UI.Configuration;

namespace Interfaces.Actions
{
    public interface ICustomizationActions
    {
        // Frame
        void ShowFrame(FrameType frameType);
        // Configuration
        void UpdateDCSSettings(string url, byte[] certificateID, bool DCSURLOrDescriptionChanged, bool DCSDeploymentEnvironmentChanged, IDCSDeploymentEnvironmentInformation DCSDeploymentEnvironmentInformation, bool closeView, int recordVersion);
        /// <summary>
        /// The password arrives as a ProtectedString, while the username, server and port are plain
        /// values.
        /// </summary>
        Task UpdateEmailServerInformationAsync(string emailServerUsername, ProtectedString emailServerPassword, string emailServer, int emailServerPort, int recordVersion);
        /// <summary>
        /// Takes the index of the preselected product type together with both the old and the new
        /// product.
        /// </summary>
        Task SetPreSelectedElectronicProductsAsync(int recordVersion, int preselectedElectronicProductTypeIndex, IElectronicProduct oldElectronicProduct, IElectronicProduct newElectronicProduct);
        Task TestEmailServerConnection(string smtpServerAddress, int smtpServerPort);
        // CLIQPreparation
        Task SetCLIQPreparationFieldAsync(int recordVersion, int idField, object oldValue, object newValue);
        /// <summary>
        /// Takes the same parameters as SetCLIQPreparationFieldAsync but returns void despite the
        /// Async suffix, so callers cannot await its completion.
        /// </summary>
        void SetCLIQPreparationForceFieldAsync(int recordVersion, int idField, object oldValue, object newValue);
    }
}
