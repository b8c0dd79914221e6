/*
 * Takes a confirmationWord string and returns the confirmation outcome as a bool.
 */
namespace Interfaces.Dialogs
{
    public interface IConfirmOperationDialog
    {
        bool ConfirmOperation(string confirmationWord);
    }
}
