using System.Threading.Tasks;
using Heimdal.Frames;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.UI;
using Moq;
using Types.Views;
using Xunit;

namespace Backend.Tests.Heimdal
{
    public class LeaveConfirmationTests
    {
        [Fact]
        public async Task TheShownFrameIsAskedOnlyWhenTheConfirmationsBeforeItLetGo()
        {
            var frame = new Mock<ILeaveConfirmable>();
            frame.Setup(f => f.CanLeave()).ReturnsAsync(false);
            var frames = Mock.Of<IMainFrameManager>(m => m.GetFrame(FrameType.SimpleSystemCard) == frame.Object);
            var adminTool = Mock.Of<IApplicationContextServiceAdminTool>(a => a.ActiveFrame == FrameType.SimpleSystemCard);
            var current = new CurrentFrameLeaveConfirmation(adminTool, frames);
            var refusing = Mock.Of<ILeaveConfirmation>(c => c.CanLeave() == Task.FromResult(false));
            var letting = Mock.Of<ILeaveConfirmation>(c => c.CanLeave() == Task.FromResult(true));

            Assert.False(await new CompositeLeaveConfirmation(new[] { refusing, current }).CanLeave());
            frame.Verify(f => f.CanLeave(), Times.Never());
            Assert.False(await new CompositeLeaveConfirmation(new[] { letting, current }).CanLeave());
            frame.Verify(f => f.CanLeave(), Times.Once());
            Assert.True(await new CurrentFrameLeaveConfirmation(Mock.Of<IApplicationContextServiceAdminTool>(), frames).CanLeave());
        }
    }
}
