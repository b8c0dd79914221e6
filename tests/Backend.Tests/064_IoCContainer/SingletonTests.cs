using Backend.Tests.Foundation;
using IoCContainer;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    [Collection("IoC")]
    public class SingletonTests
    {
        [Fact]
        public void ASingletonMadeFromTheCallersValuesIsHandedOutLaterWithoutThem()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent<IHolder, Holder>().Instanced(InstancingMode.Singleton);

            IHolder made = IoC.Resolve<IHolder>(new IoCParameterData("widget", new Widget()));

            Assert.Same(made, IoC.Resolve<IHolder>());
        }
    }
}
