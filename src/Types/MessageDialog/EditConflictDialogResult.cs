namespace Types.MessageDialog
{
    /// <summary>
    /// KeepCurrent is 0, so a default result keeps the current data rather than cancelling.
    /// </summary>
    public enum EditConflictDialogResult
    {
        KeepCurrent,
        KeepMine,
        Cancel,
        // Other names the callers use.
        KeepDBValue = 3,
        KeepInScreenValue = 4,
    }
}
