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
    }
}
