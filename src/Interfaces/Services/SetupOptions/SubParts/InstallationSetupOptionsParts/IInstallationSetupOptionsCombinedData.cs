/*
 * Flattens the installation option parts into one record: two general flags, three hand-out/in
 * settings and three system settings. That makes eight properties, matching the parts name for
 * name. Clone returns the same interface type.
 */
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;

namespace Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts
{
    public interface IInstallationSetupOptionsCombinedData
    {
        bool AllowAllUsersWhenCreatingOrImportingSystem { get; set; }

        bool ShowCylinderLocation { get; set; }

        bool AllKeyHoldersCanReceiveKeysFromAllSystems { get; set; }

        bool ShowKeyHolderSignatureWhenHandOutIn { get; set; }

        int OverdueRefreshTime { get; set; }

        /// <summary>
        /// This is a reference to an object that holds a dictionary. Copying the property shares
        /// that object between records unless Clone makes a new one.
        /// </summary>
        IInstallationSetupOptionsSystemAllowedCylinders AllowedCylindersOptions { get; set; }

        Types.Entities.Systems.CylinderSidesType DefaultCylinderType { get; set; }

        bool SequentialMechanicalKeyMarking { get; set; }

        IInstallationSetupOptionsCombinedData Clone();
    }
}
