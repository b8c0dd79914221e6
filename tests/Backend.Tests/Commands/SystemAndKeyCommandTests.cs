using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Systems;
using Commands.KeyList;
using Commands.Systems;
using Interfaces.Actions;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.Lockchart;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.Systems;
using Moq;
using Optional;
using Types.Entities.Systems;
using Types.General;
using Xunit;

namespace Backend.Tests.Commands
{
    /// <summary>
    /// Commands whose rules go beyond handing the parameter on: restore target, deferred key group
    /// deletion, and the customer refresh with its error path.
    /// </summary>
    [Collection("IoC")]
    public class SystemAndKeyCommandTests
    {
        private readonly JobManager.JobManager _jobs = new JobManager.JobManager();
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IActionManager> _actions = new Mock<IActionManager> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();

        public SystemAndKeyCommandTests()
        {
            _factory.Setup(f => f.Managers.JobManager()).Returns(_jobs);
            _factory.Setup(f => f.Managers.ActionManager()).Returns(_actions.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages.Object);
            CmdBase.ClassFactory = _factory.Object;
            JobManager.Job.ClassFactory = _factory.Object;
        }

        [Fact]
        public void RestoreBackupWithoutTargetGoesToInstallationOneUnderARestoreJob()
        {
            var backups = new Mock<IBackupsActions>();
            _actions.Setup(a => a.BackupActions).Returns(backups.Object);
            var data = Mock.Of<IBackupInformation>(d => d.CYMENEX == "CX" && d.ID == 4);

            new CmdRestoreBackup().Execute(new CmdParamsRestoreBackup { Data = data, TargetIDInstallation = 0 });

            backups.Verify(b => b.RequestRestoreBackup(1, "CX", 4, It.Is<IJob>(j => j.Type == JobType.RestoreBackup)), Times.Once());
        }

        [Fact]
        public async Task GroupDeletionWaitsForARunningKeyJobAndThenDeletesTheLastRequest()
        {
            var groups = new Mock<IKeyGroupsActions>();
            groups.Setup(g => g.DeleteKeyGroupAsync(It.IsAny<int>())).Returns(Task.CompletedTask);
            _actions.Setup(a => a.SystemActions(It.IsAny<ISystemContext>()).KeyGroupsActions).Returns(groups.Object);
            Action<ElectronicKeyUpdatedEndMessage> onKeyUpdated = null;
            _messages.Setup(m => m.Subscribe(It.IsAny<Action<ElectronicKeyUpdatedEndMessage>>()))
                .Callback<Action<ElectronicKeyUpdatedEndMessage>>(a => onKeyUpdated = a);
            var cmd = new CmdDeleteSelectedKeys();

            using (_jobs.StartJob(JobType.CmdDeleteElectronicKey))
            {
                await cmd.ExecuteAsync(GroupToDelete(7));
                await cmd.ExecuteAsync(GroupToDelete(8));
            }
            groups.Verify(g => g.DeleteKeyGroupAsync(It.IsAny<int>()), Times.Never());
            _messages.Verify(m => m.Subscribe(It.IsAny<Action<ElectronicKeyUpdatedEndMessage>>()), Times.Once());

            onKeyUpdated(new ElectronicKeyUpdatedEndMessage());

            groups.Verify(g => g.DeleteKeyGroupAsync(8), Times.Once());
            groups.Verify(g => g.DeleteKeyGroupAsync(7), Times.Never());
            _messages.Verify(m => m.Unsubscribe(It.IsAny<Action<ElectronicKeyUpdatedEndMessage>>()), Times.Once());
        }

        [Fact]
        public async Task RefreshSystemCustomerReloadsBothAndSendsTheCustomerFirst()
        {
            var customer = Mock.Of<ICustomer>(c => c.ID == 3);
            var reloaded = Mock.Of<ISystem>();
            var customers = new Mock<ICustomersService>();
            customers.Setup(s => s.GetCustomerByIDAsync(3)).ReturnsAsync(customer);
            var systems = new Mock<ISystemsService>();
            systems.Setup(s => s.GetSystemByIDAsync(1, 2)).ReturnsAsync(reloaded);
            var sent = new List<string>();
            _messages.Setup(m => m.Send(It.IsAny<CustomerUpdatedMessage>())).Callback(() => sent.Add("customer"));
            _messages.Setup(m => m.Send(It.IsAny<SystemUpdatedMessage>())).Callback(() => sent.Add("system"));
            var cmd = new CmdRefreshSystemCustomer(RunningIndicator(), customers.Object, systems.Object, _messages.Object);

            await cmd.ExecuteAsync(SystemOf(Option.Some(customer)));

            Assert.Equal(new[] { "customer", "system" }, sent);
        }

        [Fact]
        public async Task RefreshSystemCustomerShowsTheIssueAndSendsNothingWhenLoadingFails()
        {
            var issue = new Mock<IRequestIssue>();
            var cmd = new CmdRefreshSystemCustomer(RunningIndicator(), Mock.Of<ICustomersService>(), Mock.Of<ISystemsService>(), _messages.Object, issue.Object);

            await cmd.ExecuteAsync(SystemOf(Option.None<ICustomer>()));

            issue.Verify(i => i.Show(), Times.Once());
            _messages.Verify(m => m.Send(It.IsAny<CustomerUpdatedMessage>()), Times.Never());
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public async Task CloseActiveSystemClosesOnlyWhenTheLockchartLetsItLeave(bool canLeave, int closes)
        {
            var saver = Mock.Of<ILockchartPendingChangesSaver>(s => s.CanLeave() == Task.FromResult(canLeave));
            var context = Mock.Of<ISystemContext>(c => c.LockchartPendingChangesSaver == Option.Some(saver));
            var appContext = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            appContext.Setup(a => a.Systems.OpenedSystems.ActiveSystem).Returns(context);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(appContext.Object);
            var systemsActions = new Mock<ISystemsActions>();
            systemsActions.Setup(a => a.CloseCurrentSystemAsync()).Returns(Task.CompletedTask);
            _actions.Setup(a => a.SystemsActions).Returns(systemsActions.Object);

            await new CmdCloseActiveSystem(RunningIndicator()).ExecuteAsync(null);

            systemsActions.Verify(a => a.CloseCurrentSystemAsync(), Times.Exactly(closes));
        }

        private static CmdParamsDeleteSelectedKeys GroupToDelete(int groupId)
        {
            var system = Mock.Of<ISystem>(s => s.SystemType == SystemType.StandardCLIQ);
            var parameters = new CmdParamsDeleteSelectedKeys { SystemContext = Mock.Of<ISystemContext>(c => c.System == system) };
            parameters.SetKeyGroup(groupId);
            return parameters;
        }

        private static ISystem SystemOf(Option<ICustomer> customer)
        {
            var system = new Mock<ISystem>();
            system.SetupGet(s => s.Customer).Returns(customer);
            system.SetupGet(s => s.Ref_IDInstallation).Returns(1);
            system.SetupGet(s => s.ID).Returns(2);
            return system.Object;
        }

        private static IUiProcessIndicator RunningIndicator()
        {
            var indicator = new Mock<IUiProcessIndicator>();
            indicator.Setup(i => i.ExecuteAsync(It.IsAny<Func<Task>>(), It.IsAny<JobType>())).Returns<Func<Task>, JobType>((run, type) => run());
            return indicator.Object;
        }
    }
}
