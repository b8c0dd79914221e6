using System;
using System.Threading.Tasks;
using Heimdal.ClassFactories.Parts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.Backups;
using IoCContainer;
using Moq;
using Xunit;

namespace Backend.Tests.Actions
{
    /// <summary>
    /// The backup, reseller and custom task action sets as the action manager takes them from the
    /// container, with the services mocked.
    /// </summary>
    [Collection("IoC")]
    public class MoreActionSetsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly global::Actions.ActionManager _actions;

        public MoreActionSetsTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            IoC.RegisterComponent(typeof(IBackupsActions), typeof(global::Actions.Backups.BackupsActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IResellerActions), typeof(global::Actions.Resellers.ResellerActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ICustomTasksActions), typeof(global::Actions.CustomTasks.CustomTasksActions), InstancingMode.Instanced);
            _factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            _actions = new global::Actions.ActionManager(_factory.Object);
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private Mock<TService> Service<TService>() where TService : class
        {
            var service = new Mock<TService> { DefaultValue = DefaultValue.Mock };
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service.Object);
            return service;
        }

        [Fact]
        public async Task BackupRequestsNameTheSystemsInstallationAndARestoreEndsItsJobEvenWhenRefused()
        {
            var backups = Service<IBackupsService>();
            backups.Setup(b => b.RequestRestoreBackup(3, "CX1", 12)).ThrowsAsync(new InvalidOperationException());
            var system = new Mock<ISystem>();
            system.Setup(s => s.Ref_IDInstallation).Returns(3);
            system.Setup(s => s.ID).Returns(8);
            var job = new Mock<IJob>();

            await _actions.BackupActions.RequestManualBackup(system.Object);
            await Assert.ThrowsAsync<InvalidOperationException>(() => _actions.BackupActions.RequestRestoreBackup(3, "CX1", 12, job.Object));

            backups.Verify(b => b.RequestManualBackup(3, 8), Times.Once);
            job.Verify(j => j.Dispose(), Times.Once);
        }

        [Fact]
        public async Task ResellerFieldEditKeepsTheServersRecordVersion()
        {
            var resellers = Service<IResellersService>();
            var reseller = new Mock<IReseller>();
            reseller.SetupProperty(r => r.RecordVersion, 4);
            resellers.Setup(r => r.SetResellerFieldAsync(7, 4, 1, "a@b", "c@d", "ES")).ReturnsAsync(5);

            await _actions.ResellerActions.SetResellerFieldAsync(reseller.Object, 7, 1, "a@b", "c@d", "ES");

            Assert.Equal(5, reseller.Object.RecordVersion);
        }
    }
}
