using CustomExceptions.Entities.Backups;
using CustomExceptions.Entities.CustomTask.RebuildBackupsList;
using OnlineSOs.CustomTasks;
using OnlineSOs.Enumerations.Backups;
using OnlineSOUtils.Conversions;
using Types.CustomTask.RebuildBackupsList;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class BackupStateConversionsTests
    {
        [Fact]
        public void BackupStatusBytesRunFromNotUsedToNotCompleted()
        {
            Assert.Equal(BackupRequestStatusSOType.NotUsed, BackupSOConversions.ByteToBackupRequestStatusSO(0));
            Assert.Equal(BackupRequestStatusSOType.Commited, BackupSOConversions.ByteToBackupRequestStatusSO(5));
            Assert.Equal(BackupRequestStatusSOType.NotCompleted, BackupSOConversions.ByteToBackupRequestStatusSO(9));
            Assert.Throws<BackupRequestStatusNotValidException>(() => BackupSOConversions.ByteToBackupRequestStatusSO(10));
        }

        [Fact]
        public void RebuildStateTakesOnlyTheTaskStates()
        {
            Assert.Equal(RebuildBackupInfoListState.InProgress, RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.InProgress));
            Assert.Equal(RebuildBackupInfoListState.Completed, RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.Completed));
            Assert.Throws<CustomTaskRebuildBackupListStateNotValidException>(() => RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.Pending));
        }
    }
}
