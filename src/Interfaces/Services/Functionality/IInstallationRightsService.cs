/*
 * Loads, reads and edits installation rights. Loading takes either an installation ID,
 * synchronously or asynchronously, or a ready IInstallationRights object, and General, System,
 * Customer and ImportFileFormats expose the rights as grouped parts. The Prepare and Convert
 * methods translate between IInstallationRights and an ObservableCollection of
 * IInstallationRightsItem for one installation type. The admin tool context holds that same
 * collection type.
 */
using Interfaces.Entities.AdminTool;
using Interfaces.Services.Functionality.SubParts;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Types;
using Types.General;

namespace Interfaces.Services.Functionality
{
    public interface IInstallationRightsService
    {
        Boolean IsDataLoaded { get; }
        Int32 RecordVersion { get; set; }
        IInstallationRightsServicePartGeneral General { get; }
        IInstallationRightsServicePartImportFileFormats ImportFileFormats { get; }
        IInstallationRightsServicePartSystem System { get; }
        IInstallationRightsServicePartCustomer Customer { get; }

        Task LoadInstallationRightsAsync(Int32 idInstallation);

        /// <summary>
        /// forceToLoad is optional and defaults to false.
        /// </summary>
        void LoadInstallationRights(Int32 idInstallation, Boolean forceToLoad = false);
        void LoadInstallationRights(IInstallationRights data);
        IInstallationRights GetInstallationRightsByID(Int32 idInstallation);
        /// <summary>
        /// Sends the record version with both the old and the new value of the one right picked by
        /// rightId, and returns an IInstallationRights, which itself carries a RecordVersion.
        /// </summary>
        Task<IInstallationRights> SetInstallationRightFieldAsync(Int32 idInstallation, Int32 recordVersion, Object oldValue, Object newValue, InstallationRightId rightId);
        ObservableCollection<IInstallationRightsItem> GetInstallationRightsForProgramType(InstallationType installationType);
        ObservableCollection<IInstallationRightsItem> PrepareInstallationRightsValues(InstallationType installationType, IInstallationRights data);
        ObservableCollection<IInstallationRightsItem> PrepareDefaultInstallationRightsValues(InstallationType installationType);
        /// <summary>
        /// Changes one item, found by idRight, inside a list the caller passes in, and returns
        /// nothing.
        /// </summary>
        void RefreshInstallationRighFieldValue(ObservableCollection<IInstallationRightsItem> data, InstallationRightId idRight, Object value);
        IInstallationRights ConvertToInstallationRightsValue(InstallationType installationType, ObservableCollection<IInstallationRightsItem> installationRights);
    }
}
