/*
 * Per-system counters for the next ID of each entity kind: mechanical positions and keys,
 * cylinders, key groups, electronic keys, remote and local PDs, and CKeys. They also track the
 * next master, sub-master and ordinary CKey security UIDs, and the next security groups for key
 * groups and cylinders.
 */
using Interfaces.Entities.Installation;

namespace Interfaces.Entities.Systems
{
    public interface ISystemCounters
    {
        int Ref_IDInstallation { get; set; }
        int Ref_IDSystem { get; set; }

        IInstallation Installation { get; }
        ISystem System { get; }


        int NextIDMechanicalPosition { get; set; }
        int NextIDMechanicalKey { get; set; }
        int NextIDCylinder { get; set; }
        int NextIDKeyGroup { get; set; }
        int NextIDElectronicKey { get; set; }
        int NextIDRemotePD { get; set; }
        int NextIDLocalPD { get; set; }
        int NextIDCKey { get; set; }

        int NextMasterCKeySecurityUID { get; set; }
        int NextCKeySecurityUID { get; set; }

        int NextKeyGroupSecurityGroup { get; set; }
        int NextCylinderSecurityGroup { get; set; }

        int NextSubMasterCKeySecurityUID { get; set; }
    }
}
