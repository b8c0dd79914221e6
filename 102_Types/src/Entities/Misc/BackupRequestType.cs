namespace Types.Entities.Misc
{
    /// <summary>
    /// Manual is 0, so an unset request type reads as Manual.
    /// </summary>
    public enum BackupRequestType
    {
        Manual = 0,
        Automatic = 1,
        Restore = 2
    }
}
