using System;
using System.Collections.Generic;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;
using Types.Entities.Systems;

namespace UIModel.Replies
{
    /// <summary>
    /// The setup options of an installation in one object; a clone has its own allowed cylinders.
    /// </summary>
    public class InstallationSetupOptionsCombinedData : IInstallationSetupOptionsCombinedData
    {
        public bool AllowAllUsersWhenCreatingOrImportingSystem { get; set; }
        public bool ShowCylinderLocation { get; set; }
        public bool AllKeyHoldersCanReceiveKeysFromAllSystems { get; set; }
        public bool ShowKeyHolderSignatureWhenHandOutIn { get; set; }
        public int OverdueRefreshTime { get; set; }
        public IInstallationSetupOptionsSystemAllowedCylinders AllowedCylindersOptions { get; set; } = new InstallationSetupOptionsSystemAllowedCylinders();
        public CylinderSidesType DefaultCylinderType { get; set; }
        public bool SequentialMechanicalKeyMarking { get; set; }

        public IInstallationSetupOptionsCombinedData Clone()
        {
            var copy = (InstallationSetupOptionsCombinedData)MemberwiseClone();
            copy.AllowedCylindersOptions = InstallationSetupOptionsSystemAllowedCylinders.Copy(AllowedCylindersOptions);
            return copy;
        }
    }

    /// <summary>
    /// Which combinations of cylinder sides an installation allows; one not listed is not allowed.
    /// A pair of sides names the combination spelled by the two side names, A side first.
    /// </summary>
    public class InstallationSetupOptionsSystemAllowedCylinders : IInstallationSetupOptionsSystemAllowedCylinders
    {
        public Dictionary<CylinderSidesType, bool> AllowedCylinders { get; set; } = new Dictionary<CylinderSidesType, bool>();

        public static IInstallationSetupOptionsSystemAllowedCylinders Copy(IInstallationSetupOptionsSystemAllowedCylinders source) =>
            source == null ? null : new InstallationSetupOptionsSystemAllowedCylinders
            {
                AllowedCylinders = source.AllowedCylinders == null ? null : new Dictionary<CylinderSidesType, bool>(source.AllowedCylinders)
            };

        public void Allow(CylinderSideType aSide, CylinderSideType bSide, bool allowed) => Allow(ToSidesType(aSide, bSide), allowed);

        public void Allow(CylinderSidesType type, bool allowed) => AllowedCylinders[type] = allowed;

        public bool IsAllowed(CylinderSideType aSide, CylinderSideType bSide) => IsAllowed(ToSidesType(aSide, bSide));

        public bool IsAllowed(CylinderSidesType type) => AllowedCylinders.TryGetValue(type, out bool allowed) && allowed;

        private static CylinderSidesType ToSidesType(CylinderSideType aSide, CylinderSideType bSide) =>
            Enum.TryParse(SideName(aSide) + SideName(bSide), out CylinderSidesType type) ? type : CylinderSidesType.Unknown;

        private static string SideName(CylinderSideType side)
        {
            switch (side)
            {
                case CylinderSideType.Mechanical: return "Mechanical";
                case CylinderSideType.Electronic: return "Electronic";
                case CylinderSideType.KeyLess: return "KeyLess";
                case CylinderSideType.None: return "None";
                default: return "?";
            }
        }
    }
}
