/*
 * Keeps a settable map from CylinderSidesType to an allowed flag. Its setter and check each come
 * in two overloads: one takes a single combined sides type, the other separate A-side and B-side
 * types.
 */
using System.Collections.Generic;
using Types.Entities.Systems;

namespace Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions
{
    public interface IInstallationSetupOptionsSystemAllowedCylinders
    {
        Dictionary<CylinderSidesType, bool> AllowedCylinders { get; set; }

        void Allow(CylinderSideType aSide, CylinderSideType bSide, bool allowed);

        void Allow(CylinderSidesType type, bool allowed);

        /// <summary>
        /// The two-side overloads take the A side first and the B side second. Both parameters are
        /// CylinderSideType, so swapped arguments still compile.
        /// </summary>
        bool IsAllowed(CylinderSideType aSide, CylinderSideType bSide);

        bool IsAllowed(CylinderSidesType type);
    }
}
