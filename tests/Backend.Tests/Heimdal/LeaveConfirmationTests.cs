using System.Collections.Generic;
using System.Threading.Tasks;
using Actions.General;
using Interfaces.Actions;
using Interfaces.Dialogs;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Heimdal.Frames;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.UI;
using Moq;
using Types.Dialogs;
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
    
        [Fact]
        public async Task SystemsWithChangesNotSavedAreSavedOnYesAndKeepTheProgramOnCancel()
        {
            var system = Mock.Of<ISystemContext>();
            var context = Mock.Of<IApplicationContextService>(c =>
                c.Systems.OpenedSystems.GetListOfSystemsWithPendingChanges() == new List<ISystemContext> { system });
            var actions = new Mock<IActionManager> { DefaultValue = DefaultValue.Mock };
            var dialog = new Mock<IMessageDialog>();
            dialog.Setup(d => d.ShowQuestion_Yes_No_Cancel(It.IsAny<string>())).Returns(MessageDialogButtonType.Cancel);
            var confirmation = new SystemsWithPendingChangesLeaveConfirmation(context, dialog.Object, actions.Object);

            Assert.False(await confirmation.CanLeave());
            actions.Verify(a => a.SystemActions(system), Times.Never());
            dialog.Setup(d => d.ShowQuestion_Yes_No_Cancel(It.IsAny<string>())).Returns(MessageDialogButtonType.Yes);
            Assert.True(await confirmation.CanLeave());
            Mock.Get(actions.Object.SystemActions(system).SaveSystemActions).Verify(s => s.SaveSystem(), Times.Once());
        }
    }
}
