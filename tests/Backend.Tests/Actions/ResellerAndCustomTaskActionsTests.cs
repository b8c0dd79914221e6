using System;
using System.Threading.Tasks;
using Heimdal.ClassFactories.Parts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Services;
using IoCContainer;
using Moq;
using Xunit;

namespace Backend.Tests.Actions
{
    /// <summary>
    /// The reseller and custom task action sets as the action manager takes them from the
    /// container, with the services mocked.
    /// </summary>
    [Collection("IoC")]
    public class ResellerAndCustomTaskActionsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly global::Actions.ActionManager _actions;

        public ResellerAndCustomTaskActionsTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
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
