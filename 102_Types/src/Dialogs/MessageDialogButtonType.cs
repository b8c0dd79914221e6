namespace Types.Dialogs
{
    /// <summary>
    /// Yes is 0, so default(MessageDialogButtonType) is Yes, not Cancel. Values run 0 to 12 without
    /// gaps.
    /// </summary>
    public enum MessageDialogButtonType
    {
        Yes = 0,
        No = 1,
        Ok = 2,
        Cancel = 3,
        Skip = 4,
        Abort = 5,
        Retry = 6,
        Wipe = 7,
        ChangeElement = 8,
        Continue = 9,
        UsePaperKeys = 10,
        Save = 11,
        DiscardAndLeave = 12
    }
}
