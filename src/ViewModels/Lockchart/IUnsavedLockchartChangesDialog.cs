using Types.Dialogs;

namespace ViewModels.Lockchart
{
    /// <summary>
    /// Asks the user what to do with unsaved lock plan changes.
    /// </summary>
    public interface IUnsavedLockchartChangesDialog
    {
        MessageDialogButtonType GetUserChoice();
    }
}
