/*
 * System-level installation options: the allowed cylinder side combinations, the default cylinder
 * type and whether mechanical key marking is sequential. DefaultCylinderType uses the same
 * CylinderSidesType that keys the allowed-cylinders dictionary, so the default can be checked with
 * IsAllowed.
 */
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;
using Types.Entities.Systems;

namespace Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts
{
    public interface IInstallationSetupOptionsSystem
    {
        IInstallationSetupOptionsSystemAllowedCylinders AllowedCylindersOptions { get; set; }

        CylinderSidesType DefaultCylinderType { get; set; }

        bool SequentialMechanicalKeyMarking { get; set; }
    }
}
