using System;
using Commands.Base;
using Commands.Lockchart;
using Interfaces.Actions;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.UI.Commands;
using Interfaces.UI.Restrictions;
using IoCContainer;
using Messages.Lockchart;
using Moq;
using Types.Entities.Systems;
using UIModel.Lockchart;
using ViewModels.Lockchart;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The lock chart of an open system as the class factory builds it flips.
    /// </summary>
    [Collection("IoC")]
    public class LockchartTests
    {
        private readonly Mock<ILockchartDataSource> _dataSource = new Mock<ILockchartDataSource>();
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();
        private readonly Mock<IFixedReportsActions> _reports = new Mock<IFixedReportsActions>();
        private readonly Mock<ISystemContext> _system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };

        public LockchartTests()
        {
            CmdBase.WPFCommandManager = Mock.Of<IWPFCommandManager>();
        }

        private VmLockchart Lockchart(SystemType systemType, IBatchAuthorizationChanger changer)
        {
            _system.Setup(s => s.System.SystemType).Returns(systemType);
            return new VmLockchart(_dataSource.Object, Mock.Of<ISimpleTopMenuService>(), Mock.Of<IUIRestrictionCriteria>(), changer, _messages.Object,
                Mock.Of<IUnsavedLockchartChangesDialog>(), _reports.Object, _system.Object);
        }

        private static void Register<T>(T instance) => IoC.RegisterComponent(typeof(T), instance.GetType(), InstancingMode.Real).SingletonInstance = instance;

        [Fact]
        public void TheFlipCommandTurnsTheOpenLockchartOverAndKeepsItInTheUsersOptions()
        {
            Action<FlipLockchartMessage> flip = null;
            _messages.Setup(m => m.Subscribe(It.IsAny<Action<FlipLockchartMessage>>())).Callback((Action<FlipLockchartMessage> a) => flip = a);
            _messages.Setup(m => m.Send(It.IsAny<FlipLockchartMessage>())).Callback((FlipLockchartMessage m) => flip(m));
            var options = new Mock<ISetupOptionsService> { DefaultValue = DefaultValue.Mock };
            options.Setup(o => o.UserOptions.Lockchart.LockchartFlipped).Returns(false);
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.User.AuthenticatedUser.ID).Returns(5);
            context.Setup(c => c.Installation.CurrentInstallation.ID).Returns(3);
            var lockchart = Lockchart(SystemType.CLIQGo, new NullAuthorizationChanger());
            IoC.UnregisterAllComponents();
            Register(_messages.Object);
            Register(context.Object);
            Register(Mock.Of<ILoggerService>());
            new CommandManager.CommandRegisterer().RegisterCommand(typeof(FlipLockchartCommand));
            try
            {
                // As the class factory hands the lock chart its flip, with the options it was opened with.
                lockchart.Flip = IoC.Resolve<FlipLockchartCommand>(new IoCParameterData("setupOptionsService", options.Object));
            }
            finally
            {
                IoC.UnregisterAllComponents();
            }

            lockchart.Flip.Execute(null);

            _dataSource.Verify(d => d.Flip(), Times.Once());
            Mock.Get(options.Object.UserOptions.Lockchart).VerifySet(l => l.LockchartFlipped = true);
            Mock.Get(options.Object.UserOptions).Verify(u => u.SaveUserSetupOptionsFieldAsync(3, 5, 1, true), Times.Once());
        }
    }
}
