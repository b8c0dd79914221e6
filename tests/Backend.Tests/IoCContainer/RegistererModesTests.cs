using CommandManager;
using IoCContainer;
using Managers.FramesManager;
using Managers.ViewModelsManager;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    public class FrameViewModel { }
    public class SharedFrame
    {
        public SharedFrame(FrameViewModel vm) { DataContext = vm; }
        public object DataContext { get; }
    }
    public class FreshCommand { }
    public class FreshView { }

    [Collection("IoC")]
    public class RegistererModesTests
    {
        public RegistererModesTests() { IoC.UnregisterAllComponents(); }

        /// <summary>
        /// As the class factory's frames pair a frame the container shares with its view model.
        /// </summary>
        [Fact]
        public void AFrameIsSharedAndHandedOutAgainWithANewViewModelAndCommandsAndViewsAreNewOnEveryResolve()
        {
            new FrameRegisterer().Register(typeof(SharedFrame));
            new ViewModelRegisterer().Register(typeof(FrameViewModel));
            new CommandRegisterer().RegisterCommand(typeof(FreshCommand));
            new ViewRegisterer().RegisterView(typeof(FreshView));
            var viewModels = new SharedFrameViewModels();

            var frame = IoC.Resolve<SharedFrame>();
            Assert.Same(frame.DataContext, viewModels.ViewModelFor(frame, frame.DataContext));
            Assert.Same(frame, IoC.Resolve<SharedFrame>());
            object again = viewModels.ViewModelFor(frame, frame.DataContext);
            Assert.IsType<FrameViewModel>(again);
            Assert.NotSame(frame.DataContext, again);
            Assert.NotSame(IoC.Resolve<FreshCommand>(), IoC.Resolve<FreshCommand>());
            Assert.NotSame(IoC.Resolve<FreshView>(), IoC.Resolve<FreshView>());
        }
    }
}
