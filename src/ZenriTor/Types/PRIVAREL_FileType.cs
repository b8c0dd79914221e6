/*
 * Lists 23 file types with implicit values from 0 for ftUnknown to 22, in declaration order, so
 * inserting or reordering members changes the integer value of every member after the change.
 */
namespace ZenriTor.Types
{
    public enum PRIVAREL_FileType
    {
        ftUnknown,
        sftExportingToCSw,
        sftExportingCliq,
        sftExportingElite,
        sftBackup,
        sftExportingDPlus,
        sftBackupCliqFactory,
        sftBackupCliqCustomer,
        sftBackupKeyBank,
        sftBackupCliqPlanner,
        sftBackupPlannerElite,
        sftBackupSuperLock,
        sftBackupDPlus,
        sftElectronicProducts,
        sftProgramEvents,
        sftContacts,
        sftUserProfiles,
        sftLockTypes,
        sftExportingZENMETOR,
        sftZENMETORData,
        sftZENMETORRestoreClient,
        sftsHeimdalBackup,
        sftsHeimdalElectronicProducts,
    }
}
