/*
 * Creates the application's dialogs on demand, each returned as an interface from the Dialogs or
 * IO namespaces so callers depend on no concrete window type.
 */
namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryDialogs
    {
        Dialogs.IMessageDialog GenerateMessageDialog();
        Dialogs.IConfirmOperationDialog GenerateConfirmOperationDialog();
        IO.ISaveDialog GenerateSaveDialog();
        Dialogs.IBusyDialog GenerateBusyDialog();
        IO.IFolderDialog GenerateFolderDialog();

        Dialogs.IEditConflictDialog GenerateEditConflictDialog();
    }
}
