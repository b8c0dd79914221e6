using System;
using CustomExceptions.Managers.ServiceManager;
using Interfaces.Services;
using Interfaces.Services.Base;
using IoCContainer;
using Managers.ServicesManager;
using Moq;
using Xunit;

namespace Backend.Tests.ManagersServicesManager
{
    public interface IProbeService { }
    public class ProbeService : IProbeService, ISystemIndexedService
    {
        public ISystemContext SystemContext { get; set; }
    }
    public interface IBrokenService { }
    public class BrokenService : IBrokenService
    {
        public BrokenService() { throw new InvalidOperationException(); }
    }

    [Collection("IoC")]
    public class ServiceManagerTests
    {
        public ServiceManagerTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent<IProbeService, ProbeService>().Instanced(InstancingMode.Instanced);
            IoC.RegisterComponent<IBrokenService, BrokenService>().Instanced(InstancingMode.Instanced);
        }

        private static ISystemContext Context(int id)
        {
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.ID).Returns(id);
            return context.Object;
        }

        [Fact]
        public void ServicesAreSharedPerSystemContextUntilThatSystemIsDestroyed()
        {
            var manager = new ServiceManager();
            ISystemContext first = Context(1), second = Context(2);

            IProbeService shared = manager.GetService<IProbeService>();
            IProbeService forFirst = manager.GetService<IProbeService>(first);

            Assert.Same(shared, manager.GetService<IProbeService>());
            Assert.Same(forFirst, manager.GetService<IProbeService>(first));
            Assert.NotSame(shared, forFirst);
            Assert.NotSame(forFirst, manager.GetService<IProbeService>(second));
            Assert.Same(first, ((ProbeService)forFirst).SystemContext);

            manager.DestroySystemServices(first);
            Assert.NotSame(forFirst, manager.GetService<IProbeService>(first));
            Assert.Same(shared, manager.GetService<IProbeService>());
        }

        [Fact]
        public void AServiceThatCannotBeBuiltIsReportedWithItsType()
        {
            var manager = new ServiceManager();

            var error = Assert.Throws<ServiceManagerCouldNotCreateServiceInstance>(() => manager.GetService<IBrokenService>());
            Assert.Equal(typeof(IBrokenService), error.ServiceType);
        }
    }
}
