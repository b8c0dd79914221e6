using System.Windows.Input;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.RestoreBackup
{
    /// <summary>
    /// The card that asks for the CYMENEX whose backups are listed to be restored.
    /// </summary>
    public class VMRestoreBackupCYMENEXSelectionCard : VMLanguage
    {
        public VMRestoreBackupCYMENEXSelectionCard(IClassFactory classFactory)
        {
            CmdRestoreBackupCYMENEXSelection = classFactory.Commands.ResolveCommand<CmdRestoreBackupCYMENEXSelection>();
        }

        public ICommand CmdRestoreBackupCYMENEXSelection { get; }

        public CmdParamsRestoreBackupCYMENEXSelection CmdParamsRestoreBackupCYMENEXSelection { get; } = new CmdParamsRestoreBackupCYMENEXSelection();
    }
}
