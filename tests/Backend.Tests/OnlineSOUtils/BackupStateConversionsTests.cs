using System;
using CustomExceptions.Entities.Backups;
using CustomExceptions.Entities.CustomTask.RebuildBackupsList;
using OnlineSOs.CustomTasks;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Backups;
using OnlineSOUtils.Conversions;
using Types.CustomTask.RebuildBackupsList;
using Types.Entities.Misc;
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
        public void RequestsComeInWithLocalTimesForBackupsAndAsSentForRestores()
        {
            var sent = new DateTime(2024, 5, 2, 8, 0, 0, DateTimeKind.Utc);
            var backup = BackupRequestSOConversions.BackupRequestSOToBackupRequest(new BackupRequestSO
            { BackupRequestID = 4, RequestDateTime = sent, Status = BackupRequestStatusSOType.Available, RequestType = BackupRequestTypeSO.ScheduledBackup });
            Assert.Equal(sent.ToLocalTime(), backup.RequestDateTime);
            Assert.Equal(BackupRequestStatus.Available, backup.Status);
            Assert.Equal(BackupRequestType.ScheduledBackup, backup.Type);

            var restore = RestoreRequestSOConversions.RestoreRequestSOToRestoreRequest(new RestoreRequestSO
            { RequestDateTime = sent, Status = BackupRequestStatusSOType.OnProcess, RequestType = BackupRequestTypeSO.Restore, SectionsToRestore = 5, RestoredSections = 2 });
            Assert.Equal(sent, restore.RequestDateTime);
            Assert.Equal(BackupRequestStatus.OnProcess, restore.Status);
            Assert.Equal(2, restore.RestoredSections);

            Assert.Equal(BackupRequestStatus.Done, RestoreRequestSOConversions.RestoreRequestSOToRestoreRequest(new RestoreRequestSO { Status = BackupRequestStatusSOType.Done }).Status);
            Assert.Throws<BackupRequestStatusNotValidException>(() => RestoreRequestSOConversions.RestoreRequestSOToRestoreRequest(new RestoreRequestSO { Status = (BackupRequestStatusSOType)99 }));
        }

        [Fact]
        public void RequestStatusBytesAreTheSameBothWaysInBothTables()
        {
            for (byte code = 0; code < 10; code++)
            {
                var status = BackupRequestSOConversions.ByteToBackupRequestStatusSO(code);
                Assert.Equal(status, RestoreRequestSOConversions.ByteToBackupRequestStatusSO(code));
                Assert.Equal(code, BackupRequestSOConversions.BackupRequestStatusSOToByte(status));
                Assert.Equal(status, BackupRequestSOConversions.BackupRequestStatusToBackupRequestStatusSO(BackupRequestSOConversions.BackupRequestStatusSOToBackupRequestStatus(status)));
            }
            Assert.Throws<BackupRequestStatusNotValidException>(() => RestoreRequestSOConversions.ByteToBackupRequestStatusSO(10));
            Assert.Throws<BackupRequestTypeNotValidException>(() => BackupRequestSOConversions.ByteToBackupRequestTypeSO(3));
        }

        [Fact]
        public void RebuildStateTakesTheServersStatesByName()
        {
            Assert.Equal(RebuildBackupInfoListState.InProgress, RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.InProgress));
            Assert.Equal(RebuildBackupInfoListState.Completed, RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.Completed));
            Assert.Equal(RebuildBackupInfoListState.Pending, RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.Pending));
            Assert.Throws<CustomTaskRebuildBackupListStateNotValidException>(() => RebuildBackupInfoListSOConversions.RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO.None));
        }
    }
}
