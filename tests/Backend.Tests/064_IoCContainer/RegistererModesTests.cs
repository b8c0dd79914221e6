using CommandManager;
using IoCContainer;
using Managers.FramesManager;
using Managers.ViewModelsManager;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    public class SharedFrame { }
    public class FreshCommand { }
    public class FreshView { }

    [Collection("IoC")]
    public class RegistererModesTests
    {
        public RegistererModesTests() { IoC.UnregisterAllComponents(); }

        [Fact]
        public void FramesAreSharedAndCommandsAndViewsAreNewOnEveryResolve()
        {
            new FrameRegisterer().Register(typeof(SharedFrame));
            new CommandRegisterer().RegisterCommand(typeof(FreshCommand));
            new ViewRegisterer().RegisterView(typeof(FreshView));

            Assert.Same(IoC.Resolve<SharedFrame>(), IoC.Resolve<SharedFrame>());
            Assert.NotSame(IoC.Resolve<FreshCommand>(), IoC.Resolve<FreshCommand>());
            Assert.NotSame(IoC.Resolve<FreshView>(), IoC.Resolve<FreshView>());
        }
    }
}
