/*
 * Buttons a message dialog can show and return, numbered zero to twelve; Yes is zero, so a default
 * value reads as Yes.
 */
namespace Types.Dialogs
{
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
        DiscardAndLeave = 12,
        // Other names the callers use: an alias stands for the member spelled alike.
        OK = Ok,
        SKIP = Skip,
        /// <summary>
        /// The remaining names continue from thirteen, so each has a value of its own.
        /// </summary>
        BackToList_Cancel = 13,
        BackToList_DeleteElement = 14,
        CancelProcess = 15,
        ChangedElementNotSaved_No = 16,
        CylinderProgrammingOperation_Abort = 17,
        CylinderProgrammingOperation_Retry = 18,
        CylinderProgrammingOperation_Skip = 19,
        CylinderProgrammingOperation_Wipe = 20,
        Discard = 21,
        ElementHasBeenChanged_ChangeElement = 22,
        Information_OK = 23,
        NOTAPPLICABLE = 24,
        PDA_Notes_OK = 25,
        PaperKey = 26,
        PaperKeys = 27,
        SystemIsDirty_Yes = 28,
        Wipe_Wipe = 29,
    }
}
