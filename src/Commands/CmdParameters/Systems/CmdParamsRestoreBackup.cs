/*
 * Carries backup information and a target installation ID to a restore command.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsRestoreBackup
    {
        public IBackupInformation Data { get; set; }
        public int TargetIDInstallation { get; set; }
    }
}
