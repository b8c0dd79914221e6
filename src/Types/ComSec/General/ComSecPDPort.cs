/*
 * Names the PD's ports from one; no member is zero, so a default value matches none.
 */
namespace Types.ComSec.General
{
    public enum ComSecPDPort
    {
        SystemKey = 1,
        Key = 2,
        Cylinder = 3,
        RemotePD = 4,
        PD = 5,
        // Other names the callers use.
        CylinderPort = 6,
        KeyPort = 7,
        RemotePDPort = 8,
        SystemKeyPort = 9,
    }
}
