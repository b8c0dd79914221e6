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
        PD = 5
    }
}
