namespace Types.Entities.Misc
{
    /// <summary>
    /// Manual is 0, so an unset request type reads as Manual.
    /// </summary>
    public enum BackupRequestType
    {
        Manual = 0,
        Automatic = 1,
        Restore = 2,
        // The names the request conversions use: an immediate backup is the manual one, a
        // scheduled backup the automatic one.
        InmediateBackup = Manual,
        ScheduledBackup = Automatic
    }
}
