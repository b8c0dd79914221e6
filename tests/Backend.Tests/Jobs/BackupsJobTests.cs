using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using CustomExceptions.Customization.ConfigurationData;
using CustomExceptions.Online.Validation.Backups;
using ExceptionUtils;
using Moq;
using OnlineErrorManager;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.CustomTasks;
using OnlineSOs.Entities;
using OnlineSOs.Messages.AuditEvents;
using OnlineSOs.Messages.Backups;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.CustomTasks;
using OnlineSOs.Replies.AuditEvents;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.Backups;
using ViewModels.DateTimer;
using ViewModels.Dialogs;
using ViewModels.Frames;
using ViewModels.RestoreBackup;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The backups frame, the restore views and the audit trail, from their view models through
    /// the program as the start builds it to the server's contracts.
    /// </summary>
    [Collection("IoC")]
    public class BackupsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private int _version = 3;
        private readonly List<string> _told = new List<string>();

        public BackupsJobTests()
        {
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, message => _told.Add(message.Text));
        }

        public void Dispose() => _program.Dispose();

        private static string Told(Exception refusal) => GeneralExceptionUtilsFacade.GetExceptionMessage(refusal);

        private VMAutomaticBackupSettings BackupsFrame()
        {
            _program.Contract<IAdministratorConfigurationServiceContract>().Setup(c => c.GetAutomaticBackupSettingsConfiguration(It.Is<GetConfigurationDataAutomaticBackupSettingsServerMessage>(m => m.AccessToken == JobSteps.Token)))
                .Returns(() => new ConfigurationAutomaticBackupSettingsSO { StartAutomaticBackupsTime = new TimeSpan(2, 0, 0), EndAutomaticBackupsTime = new TimeSpan(4, 0, 0), RecordVersion = _version });
            return _program.Resolve<VMAutomaticBackupSettings>();
        }

        [Fact]
        public async Task TheBackupsFrameBacksUpTheOpenSystemNowForTheSignedInUser()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(12);
            var backups = _program.Contract<IBackupsServiceContract>();
            backups.Setup(b => b.RequestManualBackup(It.IsAny<RequestManualBackupServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            var frame = BackupsFrame();

            frame.CmdDoBackup.Execute(frame.CmdParamsDoBackup);

            await ProgramFixture.Until(() => backups.Invocations.Count == 1);
            backups.Verify(b => b.RequestManualBackup(It.Is<RequestManualBackupServerMessage>(m => m.AccessToken == JobSteps.Token
                && m.IDInstallation == 1 && m.IDSystem == 12 && m.CYMENEX == "S12" && m.IDUserInstallation == 1 && m.IDUser == 3)));
        }

        [Fact]
        public async Task TheBackupsFrameStartsTheBackupListRebuildAndShowsItsState()
        {
            await _program.SignInAsync();
            _program.Contract<IAdministratorCustomTasksServiceContract>().Setup(c => c.StartRebuildingBackupInfoList(It.Is<StartRebuildingBackupInfoListServerMessage>(m => m.AccessToken == JobSteps.Token)))
                .Returns(new RebuildBackupInfoListSO { RebuildBackupListTaskInProgress = true, RebuildStartedBy = "adm", RebuildState = RebuildBackupInfoListStateSO.InProgress });
            var frame = BackupsFrame();

            frame.CmdRebuildBackupList.Execute(null);

            await ProgramFixture.Until(() => frame.RebuildBackupList != null);
            Assert.Equal("adm", frame.RebuildBackupList.RebuildStartedBy);
        }

        /// <summary>
        /// The start and the end picked in the time card are written as the configuration's
        /// automatic backup fields, each under the record version the last write gave.
        /// </summary>
        [Fact]
        public async Task TheBackupTimesPickedAreWrittenToTheAutomaticBackupFieldsAndShown()
        {
            await _program.SignInAsync();
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            configuration.Setup(c => c.SetConfigurationDataAutomaticBackupSettings(It.IsAny<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>()))
                .Returns((SetConfigurationDataAutomaticBackupSettingsFieldServerMessage m) => _version = m.RecordVersion + 1);
            _program.Views.OnShow<VMTimeCard>(ViewType.TimeCard, card =>
            {
                card.CmdAddHours.Execute(null);
                card.CmdAccept.Execute(null);
            });
            var frame = BackupsFrame();

            frame.CmdSelectStart.Execute(frame.CmdParamsSelectStart);
            await ProgramFixture.Until(() => _version == 4);
            frame.CmdSelectFinish.Execute(frame.CmdParamsSelectFinish);

            await ProgramFixture.Until(() => _version == 5);
            configuration.Verify(c => c.SetConfigurationDataAutomaticBackupSettings(It.Is<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>(m =>
                m.RecordVersion == 3 && m.IDField == (int)AutomaticBackupConfigurationField.Time && m.OldValue == "02:00" && m.NewValue == "03:00")));
            configuration.Verify(c => c.SetConfigurationDataAutomaticBackupSettings(It.Is<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>(m =>
                m.RecordVersion == 4 && m.IDField == (int)AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup && m.OldValue == "04:00" && m.NewValue == "05:00")));
            Assert.Equal(new TimeSpan(3, 0, 0), frame.Settings.StartAutomaticBackupsTime);
            Assert.Equal(new TimeSpan(5, 0, 0), frame.Settings.EndAutomaticBackupsTime);
        }

        /// <summary>
        /// The server refuses the start time picked: the refusal is shown and the start shown is
        /// put back, and the end picked next is still written; a refused read of the times before
        /// a pick is shown too, and nothing is written.
        /// </summary>
        [Fact]
        public async Task ARefusedBackupTimeIsShownAndPutBackAndTheNextTimePickedIsStillWritten()
        {
            await _program.SignInAsync();
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            configuration.Setup(c => c.SetConfigurationDataAutomaticBackupSettings(It.Is<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>(m => m.IDField == (int)AutomaticBackupConfigurationField.Time)))
                .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorCodesConfigurationDataManagerType.AutomaticBackupSettingsNotUpdated));
            configuration.Setup(c => c.SetConfigurationDataAutomaticBackupSettings(It.Is<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>(m => m.IDField == (int)AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup)))
                .Returns(() => ++_version);
            _program.Views.OnShow<VMTimeCard>(ViewType.TimeCard, card =>
            {
                card.CmdAddHours.Execute(null);
                card.CmdAccept.Execute(null);
            });
            var frame = BackupsFrame();

            frame.CmdSelectStart.Execute(frame.CmdParamsSelectStart);
            await ProgramFixture.Until(() => _told.Count == 1);
            Assert.Equal((new TimeSpan(2, 0, 0), new TimeSpan(2, 0, 0)), (frame.Settings.StartAutomaticBackupsTime, frame.CmdParamsSelectStart.StartTimeSpan));
            frame.CmdSelectFinish.Execute(frame.CmdParamsSelectFinish);
            await ProgramFixture.Until(() => _version == 4);
            Assert.Equal(new TimeSpan(5, 0, 0), frame.Settings.EndAutomaticBackupsTime);
            configuration.Setup(c => c.GetAutomaticBackupSettingsConfiguration(It.IsAny<GetConfigurationDataAutomaticBackupSettingsServerMessage>()))
                .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorCodesConfigurationDataManagerType.NotFound));
            frame.CmdSelectStart.Execute(frame.CmdParamsSelectStart);

            await ProgramFixture.Until(() => _told.Count == 2);
            Assert.Equal(new[] { Told(new ConfigurationDataAutomaticBackupSettingsNotUpdatedException()), Told(new ConfigurationDataNotFoundException()) }, _told);
            Assert.Equal(new TimeSpan(2, 0, 0), frame.Settings.StartAutomaticBackupsTime);
            configuration.Verify(c => c.SetConfigurationDataAutomaticBackupSettings(It.IsAny<SetConfigurationDataAutomaticBackupSettingsFieldServerMessage>()), Times.Exactly(2));
        }

        /// <summary>
        /// The server refuses a backup of the open system, the restore of a backup and the cancel
        /// of a restore: each refusal is shown, the restore can be asked again, and the request
        /// after each still reaches the server.
        /// </summary>
        [Fact]
        public async Task ARefusedBackupRestoreOrRestoreCancelIsShownAndTheNextRequestStillReachesTheServer()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(12);
            var backups = _program.Contract<IBackupsServiceContract>();
            backups.Setup(b => b.RequestManualBackup(It.IsAny<RequestManualBackupServerMessage>()))
                .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorCodesOnlineValidationBackups.SystemStillOpenedBySomeUsers));
            backups.Setup(b => b.GetBackupsInformationRangeByCYMENEX(It.IsAny<GetBackupsInformationRangeByCYMENEXServerMessage>()))
                .Returns(new GetBackupsInformationRangeByCYMENEXServerReply { CYMENEX = "CY7", RangeFrom = 1, RangeTo = 1, TotalBackups = 1, Backups = new List<BackupInformationSO> { new BackupInformationSO { ID = 40, CYMENEX = "CY7" } } });
            backups.Setup(b => b.RequestRestoreBackup(It.IsAny<RequestRestoreBackupServerMessage>()))
                .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorCodesOnlineValidationBackups.SystemBeingRestoredUpAtThisMoment));
            backups.Setup(b => b.CancelRestoreSystemBackup(It.IsAny<CancelRestoringSystemMessage>()))
                .Throws(RightsAndErrorsJobTests.Refused((int)OnlineErrorCodesOnlineValidationBackups.RequestIDNotValid));
            VMRestoreBackupList list = null;
            _program.Views.OnShow<VMRestoreBackupList>(ViewType.BackupInformationList, shown => list = shown);
            var frame = BackupsFrame();
            _program.ClassFactory.Managers.ActionManager().SystemsActions.ShowRestoreBackupList("CY7");
            list.SelectedBackup = list.List.VisibleItems[0];

            foreach (Action request in new Action[]
            {
                () => frame.CmdDoBackup.Execute(frame.CmdParamsDoBackup),
                () => list.CmdRestoreBackup.Execute(list.CmdParamsRestoreBackup),
                () => list.CmdCancelRestoreSystemBackup.Execute(list.CmdParamsCancelRestoreSystemBackup),
                () => frame.CmdDoBackup.Execute(frame.CmdParamsDoBackup)
            })
            {
                int told = _told.Count + 1;
                request();
                await ProgramFixture.Until(() => _told.Count == told);
            }

            string backupRefused = Told(new OnlineValidationBackupsSystemStillOpenedBySomeUsersException());
            Assert.Equal(new[] { backupRefused, Told(new OnlineValidationSystemsSystemBeingRestoredUpAtThisMomentException()), Told(new OnlineValidationBackupRequestIDNotValidException()), backupRefused }, _told);
            Assert.True(list.CmdRestoreBackup.CanExecute(list.CmdParamsRestoreBackup));
            backups.Verify(b => b.RequestManualBackup(It.IsAny<RequestManualBackupServerMessage>()), Times.Exactly(2));
            backups.Verify(b => b.RequestRestoreBackup(It.IsAny<RequestRestoreBackupServerMessage>()), Times.Once);
            backups.Verify(b => b.CancelRestoreSystemBackup(It.IsAny<CancelRestoringSystemMessage>()), Times.Once);
        }

        /// <summary>
        /// The CYMENEX typed in its card opens the list of that system's backups; the one chosen is
        /// restored into the user's installation, and the cancel closes the list.
        /// </summary>
        [Fact]
        public async Task ABackupOfTheCYMENEXChosenIsRestoredIntoTheUsersInstallationAndTheCancelClosesTheList()
        {
            await _program.SignInAsync();
            var backups = _program.Contract<IBackupsServiceContract>();
            backups.Setup(b => b.GetBackupsInformationRangeByCYMENEX(It.Is<GetBackupsInformationRangeByCYMENEXServerMessage>(m => m.AccessToken == JobSteps.Token && m.CYMENEX == "CY7" && m.RangeFrom == 1)))
                .Returns(new GetBackupsInformationRangeByCYMENEXServerReply { CYMENEX = "CY7", RangeFrom = 1, RangeTo = 2, TotalBackups = 2, Backups = new List<BackupInformationSO>
                {
                    new BackupInformationSO { ID = 40, CYMENEX = "CY7" }, new BackupInformationSO { ID = 41, CYMENEX = "CY7" }
                } });
            backups.Setup(b => b.RequestRestoreBackup(It.IsAny<RequestRestoreBackupServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            _program.Views.OnShow<VMRestoreBackupCYMENEXSelectionCard>(ViewType.RestoreBackupCYMENEXSelectionCard, card =>
            {
                card.CmdParamsRestoreBackupCYMENEXSelection.CYMENEX = "CY7";
                card.CmdRestoreBackupCYMENEXSelection.Execute(card.CmdParamsRestoreBackupCYMENEXSelection);
            });
            backups.Setup(b => b.CancelRestoreSystemBackup(It.Is<CancelRestoringSystemMessage>(m => m.AccessToken == JobSteps.Token && m.CYMENEX == "CY7"))).Returns(0);
            _program.Views.OnShow<VMRestoreBackupList>(ViewType.BackupInformationList, list =>
            {
                list.SelectedBackup = list.List.VisibleItems[1];
                list.CmdRestoreBackup.Execute(list.CmdParamsRestoreBackup);
                list.CmdCancelRestoreSystemBackup.Execute(list.CmdParamsCancelRestoreSystemBackup);
            });

            var closed = _program.AskedToClose(ViewType.BackupInformationList);
            BackupsFrame().CmdShowRestoreBackupCYMENEXSelectionCard.Execute(null);

            await ProgramFixture.Until(() => backups.Invocations.Any(i => i.Method.Name == nameof(IBackupsServiceContract.RequestRestoreBackup)));
            backups.Verify(b => b.RequestRestoreBackup(It.Is<RequestRestoreBackupServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.CYMENEX == "CY7" && m.BackupInfoID == 41)));
            backups.Verify(b => b.CancelRestoreSystemBackup(It.IsAny<CancelRestoringSystemMessage>()));
            await ProgramFixture.Until(closed);
        }

        /// <summary>
        /// The audit trail reads its first page unfiltered, then anew through the filter with the
        /// date picked in its card, and tells the count the server gave.
        /// </summary>
        [Fact]
        public async Task TheAuditTrailIsReadAnewThroughTheFilterWithItsPickedDate()
        {
            await _program.SignInAsync();
            var audit = _program.Contract<IAdministratorAuditEventsServiceContract>();
            audit.Setup(a => a.GetAuditEventsRange(It.IsAny<GetAuditEventsRangeServerMessage>())).Returns((GetAuditEventsRangeServerMessage m) => new MulticommandServerReply
            {
                Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAuditEventsRangeServerReply), new GetAuditEventsRangeServerReply
                {
                    TotalAuditEvents = 3, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo, UsedFilters = m.FilterInformation,
                    AuditEvents = new List<AuditEventWithUsernameSO> { new AuditEventWithUsernameSO(new AuditEventSO(1, AuditEventSOType.Login, DateTime.UtcNow, "CY7", 1, 3, 0, null), "ana") }
                })
            });
            _program.Views.OnShow<VMDateTimeCard>(ViewType.DateTimeCard, card =>
            {
                card.DateTime = new DateTime(2026, 1, 2);
                card.CmdAccept.Execute(null);
            });
            var trail = _program.Resolve<VMFAuditEventList>();
            await ProgramFixture.Until(() => trail.List.VisibleItems.Count == 1);

            trail.CmdSelectDateTimeFrom.Execute(null);
            trail.Filter.UseCYMENEXFilter = true;
            trail.Filter.CYMENEXFilter = "CY7";
            trail.CmdGetFilteredAuditEventList.Execute(trail.CmdParamsGetFilteredAuditEventList);

            await ProgramFixture.Until(() => trail.TotalRecords == 3);
            audit.Verify(a => a.GetAuditEventsRange(It.Is<GetAuditEventsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.RangeFrom == 1 && !m.FilterInformation.UseCYMENEXFilter)));
            audit.Verify(a => a.GetAuditEventsRange(It.Is<GetAuditEventsRangeServerMessage>(m => m.RangeFrom == 1 && m.FilterInformation.UseCYMENEXFilter
                && m.FilterInformation.CYMENEXFilter == "CY7" && m.FilterInformation.FromDateTimeFilter == new DateTime(2026, 1, 2))));
            Assert.Equal("ana", trail.List.VisibleItems[0].Username);
        }
    }
}
