using CommandManager;
using IoCContainer;
using Managers.FramesManager;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    public class SharedFrame { }
    public class FreshCommand { }

    [Collection("IoC")]
    public class RegistererModesTests
    {
        public RegistererModesTests() { IoC.UnregisterAllComponents(); }

        [Fact]
        public void FramesAreSharedAndCommandsAreNewOnEveryResolve()
        {
            new FrameRegisterer().Register(typeof(SharedFrame));
            new CommandRegisterer().RegisterCommand(typeof(FreshCommand));

            Assert.Same(IoC.Resolve<SharedFrame>(), IoC.Resolve<SharedFrame>());
            Assert.NotSame(IoC.Resolve<FreshCommand>(), IoC.Resolve<FreshCommand>());
        }
    }
}
