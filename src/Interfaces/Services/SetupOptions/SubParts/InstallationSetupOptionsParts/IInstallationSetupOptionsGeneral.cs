/*
 * Holds two general installation flags: allowing all users when creating or importing a system,
 * and showing the cylinder location.
 */
namespace Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts
{
    public interface IInstallationSetupOptionsGeneral
    {
        bool AllowAllUsersWhenCreatingOrImportingSystem { get; set; }

        bool ShowCylinderLocation { get; set; }
    }
}
