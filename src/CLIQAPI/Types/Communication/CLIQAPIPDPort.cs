namespace CLIQAPI.Types.Communication
{
    /// <summary>
    /// Explicit values; keep them stable, since they may be persisted or sent to devices.
    /// </summary>
    public enum CLIQAPIPDPort
    {
        SystemKey = 1,
        Key = 2,
        Cylinder = 3,
        RemotePD = 4,
        PD = 5,
        /// <summary>
        /// The same ports under the names the frame builders and parsers use: ports 1 to 3 and 5
        /// by number, and port 5 as the local PD itself.
        /// </summary>
        Port1 = SystemKey,
        Port2 = Key,
        Port3 = Cylinder,
        Port5 = PD,
        LocalPD1 = SystemKey,
        LocalPD2 = Key,
        LocalPD3 = Cylinder,
        LocalPD = PD,
        PD5 = PD,
        PD_PORT_D_LOCALPD = PD,
        /// <summary>
        /// The element ports as the diagnostics command factory names them.
        /// </summary>
        PD12 = SystemKey,
        PD13 = Key,
        PD14 = Cylinder,
        /// <summary>
        /// The element ports as the diagnostics reports, parsers and port texts name them.
        /// </summary>
        SystemKeyPort = SystemKey,
        KeyPort = Key,
        CylinderPort = Cylinder,
        RemotePDPort = RemotePD,
        PD_KEY_MASTER = SystemKey,
        PD_KEY_NORMAL = Key,
        PD_LOCK = Cylinder,
        DataPort = Cylinder,
        FRONTEND_PDPORT = SystemKey,
        BACKEND1_PDPORT = Key,
        BACKEND2_PDPORT = Cylinder,
        /// <summary>
        /// The element ports as the element information card names those it offers a diagnostics
        /// report for, in the same order.
        /// </summary>
        EXT = SystemKey,
        MOB = Key,
        REM = Cylinder
    }
}
