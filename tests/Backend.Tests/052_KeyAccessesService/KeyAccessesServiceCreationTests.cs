using Interfaces.Services;
using IoCContainer;
using Managers.ServicesManager;
using Moq;
using Xunit;

namespace Backend.Tests.KeyAccessesService
{
    [Collection("IoC")]
    public class KeyAccessesServiceCreationTests
    {
        [Fact]
        public void TheServiceManagerMakesTheServiceOfASystemAndHandsItThatSystem()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent<IKeyAccessesService, global::KeyAccessesService.KeyAccessesService>().Instanced(InstancingMode.Instanced);
            var system = Mock.Of<ISystemContext>(c => c.ID == 7);

            var service = (global::KeyAccessesService.KeyAccessesService)new ServiceManager().GetService<IKeyAccessesService>(system);

            Assert.Same(system, service.SystemContext);
        }
    }
}
