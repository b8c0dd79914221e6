using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Collections;
using Commands.Base;
using CustomizationServices.ConfigurationService;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.AuditEvents;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Backups;
using Interfaces.Services.ConfigurationService;
using IoCContainer;
using Moq;
using ParametersManager;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.Views;
using ViewModels.Backups;
using ViewModels.Frames;
using ViewModels.RestoreBackup;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The backups frame, the restore views and the audit trail list as their view models offer
    /// them, each run through the commands, actions and services the program joins, down to the
    /// mocked entity containers; the commands, action sets and the custom tasks service are
    /// registered as the program's configuration names them.
    /// </summary>
    [Collection("IoC")]
    public class BackupsAndAuditTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IBackupsEntityContainer> _backups = new Mock<IBackupsEntityContainer>();
        private readonly Mock<IConfigurationEntityContainer> _configuration = new Mock<IConfigurationEntityContainer>();
        private readonly Mock<ICustomTasksEntityContainer> _customTasks = new Mock<ICustomTasksEntityContainer>();
        private readonly Mock<IAuditEventsEntityContainer> _auditEvents = new Mock<IAuditEventsEntityContainer>();
        private readonly Mock<IApplicationContextService> _context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
        private readonly ConfigurationDataAutomaticBackupSettings _automaticBackups = new ConfigurationDataAutomaticBackupSettings { StartAutomaticBackupsTime = new TimeSpan(2, 0, 0), EndAutomaticBackupsTime = new TimeSpan(4, 0, 0), RecordVersion = 3 };
        private readonly List<(string, ViewType)> _views = new List<(string, ViewType)>();

        public BackupsAndAuditTests()
        {
            SettingsTests.JoinAsTheProgram(_factory, _parameters, _views);
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IBackupInformation>()).Returns(() => new PlainCollection<IBackupInformation>());
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IAuditEvent>()).Returns(() => new PlainCollection<IAuditEvent>());
            var backups = new Mock<IBackupsDataContainer>();
            backups.As<IDataContainer>().Setup(d => d.GetEntityContainer<IBackupsEntityContainer>()).Returns(_backups.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IBackupsDataContainer>()).Returns(backups.Object);
            var customization = new Mock<ICustomizationDataContainer>();
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<IConfigurationEntityContainer>()).Returns(_configuration.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>()).Returns(customization.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomTasksDataContainer>().GetEntityContainer<ICustomTasksEntityContainer>()).Returns(_customTasks.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IAuditEventsDataContainer>().GetEntityContainer<IAuditEventsEntityContainer>()).Returns(_auditEvents.Object);
            _configuration.Setup(c => c.GetConfigurationDataAutomaticBackupSettings()).Returns(_automaticBackups);
            Service<IBackupsService>(new global::BackupsServices.BackupsService(_factory.Object));
            Service<IConfigurationService>(new ConfigurationService(_factory.Object));
            Service<IAuditEventsService>(new global::AuditEventService.AuditEventsService(_factory.Object));
            Service(_context.Object);
            _context.Setup(c => c.Installation.CurrentInstallation.ID).Returns(7);
            CmdBase.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            SettingsTests.RegisterAsConfigured(typeof(IBackupsActions), typeof(ICustomTasksActions), typeof(IAuditEventActions), typeof(ICustomTasksService));
            Service(IoC.Resolve<ICustomTasksService>());
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private void Service<TService>(TService service) =>
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service);

        private VMAutomaticBackupSettings BackupsFrame() => new VMAutomaticBackupSettings(_factory.Object);

        [Fact]
        public void The_backups_frame_backs_up_the_open_system_now()
        {
            _context.Setup(c => c.Systems.OpenedSystems.ActiveSystem.System).Returns(Mock.Of<ISystem>(s => s.Ref_IDInstallation == 7 && s.ID == 12));
            var frame = BackupsFrame();

            frame.CmdDoBackup.Execute(frame.CmdParamsDoBackup);

            _backups.Verify(b => b.RequestManualBackup(7, 12));
        }

        [Fact]
        public void The_backup_times_picked_are_set_in_the_configurations_automatic_backup_fields_and_shown()
        {
            _configuration.Setup(c => c.SetConfigurationDataAutomaticBackupSettingsAsync(It.IsAny<int>(), It.IsAny<int>(), It.IsAny<object>(), It.IsAny<object>())).Returns((int version, int field, object old, object value) => Task.FromResult(version + 1));
            _factory.Setup(f => f.UI.GenerateDateTimePicker().ShowTimePicker(DateTime.Today.AddHours(2), "AutomaticBackupStart")).Returns(DateTime.Today.AddHours(22.5));
            _factory.Setup(f => f.UI.GenerateDateTimePicker().ShowTimePicker(DateTime.Today.AddHours(4), "AutomaticBackupFinish")).Returns(DateTime.Today.AddHours(5));
            var frame = BackupsFrame();

            frame.CmdSelectStart.Execute(frame.CmdParamsSelectStart);
            frame.CmdSelectFinish.Execute(frame.CmdParamsSelectFinish);

            _configuration.Verify(c => c.SetConfigurationDataAutomaticBackupSettingsAsync(3, (int)AutomaticBackupConfigurationField.Time, new TimeSpan(2, 0, 0), new TimeSpan(22, 30, 0)));
            _configuration.Verify(c => c.SetConfigurationDataAutomaticBackupSettingsAsync(4, (int)AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup, new TimeSpan(4, 0, 0), new TimeSpan(5, 0, 0)));
            Assert.Equal(new TimeSpan(22, 30, 0), frame.Settings.StartAutomaticBackupsTime);
            Assert.Equal(new TimeSpan(5, 0, 0), frame.CmdParamsSelectFinish.EndTimeSpan);
        }

        [Fact]
        public void The_custom_task_rebuilds_the_backup_list_and_tells_its_state()
        {
            var started = Mock.Of<IRebuildBackupInfoList>(r => r.RebuildBackupListTaskInProgress);
            _customTasks.Setup(c => c.StartRebuildingBackupInfoListAsync()).ReturnsAsync(started);
            var frame = BackupsFrame();

            frame.CmdRebuildBackupList.Execute(null);

            Assert.Same(started, frame.RebuildBackupList);
        }

        [Fact]
        public void A_backup_of_the_CYMENEX_chosen_is_restored_into_the_current_installation_and_cancelling_closes_the_list()
        {
            _backups.Setup(b => b.GetBackupsInformationRangeByCYMENEX(It.IsAny<global::Types.General.AACompanyCode>(), "CY7", 1, It.IsAny<int>()))
                .Returns(Mock.Of<IBackupInformationsRangeInformation>(r => r.TotalBackups == 2 && r.Backups == new List<IBackupInformation>
                {
                    Mock.Of<IBackupInformation>(b => b.ID == 40 && b.CYMENEX == "CY7"), Mock.Of<IBackupInformation>(b => b.ID == 41 && b.CYMENEX == "CY7")
                }));
            BackupsFrame().CmdShowRestoreBackupCYMENEXSelectionCard.Execute(null);
            var card = new VMRestoreBackupCYMENEXSelectionCard(_factory.Object);
            card.CmdParamsRestoreBackupCYMENEXSelection.CYMENEX = "CY7";
            card.CmdRestoreBackupCYMENEXSelection.Execute(card.CmdParamsRestoreBackupCYMENEXSelection);
            var list = new VMRestoreBackupList(_factory.Object, _parameters);

            list.SelectedBackup = list.List.VisibleItems[1];
            list.CmdRestoreBackup.Execute(list.CmdParamsRestoreBackup);
            list.CmdCancelRestoreSystemBackup.Execute(list.CmdParamsCancelRestoreSystemBackup);

            Assert.Equal(new[] { ("open", ViewType.RestoreBackupCYMENEXSelectionCard), ("open", ViewType.BackupInformationList), ("close", ViewType.BackupRestore) }, _views);
            _backups.Verify(b => b.RequestRestoreBackup(7, "CY7", 41));
            _backups.Verify(b => b.CancelRestoreSystemBackup("CY7"));
            list.Dispose();
        }

        [Fact]
        public void The_audit_trail_is_read_anew_through_the_filter_with_its_picked_date()
        {
            var filters = new List<(bool, string, DateTime?)>();
            _auditEvents.Setup(a => a.GetAuditEventsRange(It.IsAny<AuditEventsFilterInformation>(), 1, It.IsAny<int>()))
                .Returns((AuditEventsFilterInformation filter, int from, int to) =>
                {
                    filters.Add((filter.UseCYMENEXFilter, filter.CYMENEXFilter, filter.FromDateTimeFilter));
                    return Mock.Of<IAuditEventsRangeInformation>(r => r.TotalAuditEvents == 3 && r.AuditEvents == Enumerable.Range(1, 3).Select(id => Mock.Of<IAuditEvent>(e => e.ID == id)).ToList());
                });
            _factory.Setup(f => f.UI.GenerateDateTimePicker().ShowDateTimePicker(It.IsAny<DateTime>(), "AuditEventDateTimeFrom")).Returns(new DateTime(2026, 1, 2));
            var trail = new VMFAuditEventList(_factory.Object);
            Assert.Equal(3, trail.List.VisibleItems.Count);

            trail.CmdSelectDateTimeFrom.Execute(null);
            trail.Filter.UseCYMENEXFilter = true;
            trail.Filter.CYMENEXFilter = "CY7";
            trail.CmdGetFilteredAuditEventList.Execute(trail.CmdParamsGetFilteredAuditEventList);

            Assert.Equal(new (bool, string, DateTime?)[] { (false, "", null), (true, "CY7", new DateTime(2026, 1, 2)) }, filters);
            Assert.Equal(3, trail.TotalRecords);
            trail.Dispose();
        }
    }
}
