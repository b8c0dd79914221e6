namespace Types.KeyList
{
    /// <summary>
    /// Unknown is 0, so a default option names nothing to show or hide.
    /// </summary>
    public enum KeyListShowHideOption
    {
        Unknown,
        MechanicalPositions,
        Lost,
        Broken,
        // Other names the callers use.
        BrokenKeys = 4,
        LostKeys = 5,
    }
}
