using System.Collections.Generic;
using ApplicationServices.ApplicationContextService.SubServices;
using Commands.Base;
using Commands.CmdParameters.General;
using Commands.General;
using Heimdal.Frames;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI;
using Managers.FramesManager;
using Managers.MessagesManager;
using MessagesManager.Messages.FrameManager;
using Moq;
using Types.Views;
using Xunit;

namespace Backend.Tests.ManagersFramesManager
{
    [Collection("IoC")]
    public class FrameManagerTests
    {
        /// <summary>
        /// The frame manager joined by the real message manager to the main frame manager and the
        /// leave confirmation the class factory makes; the frames are what the frame factory, faked
        /// at the WPF edge, generates.
        /// </summary>
        [Fact]
        public void A_frame_is_left_only_when_it_lets_go_and_closing_it_goes_back_to_the_frame_before()
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            var messages = new MessageManager(factory.Object);
            var frames = new MainFrameManager();
            var adminTool = new ApplicationContextServiceAdminTool();
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages);
            factory.Setup(f => f.Managers.MainFrameManager()).Returns(frames);
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().AdminTool).Returns(adminTool);
            factory.Setup(f => f.Managers.ServiceManager().GetService<ISimpleTopMenuService>()).Returns(Mock.Of<ISimpleTopMenuService>());
            factory.Setup(f => f.CreateLeaveFrameConfirmation()).Returns(() => new CurrentFrameLeaveConfirmation(adminTool, frames));
            var generator = new Mock<IClassFactoryFrames>();
            var list = new object();
            var card = new Mock<ILeaveConfirmable>();
            generator.Setup(g => g.Generate(FrameType.SystemList)).Returns(() => list = new object());
            generator.Setup(g => g.Generate(FrameType.DownloaderCard)).Returns(card.Object);
            factory.Setup(f => f.Frames).Returns(generator.Object);
            var shown = new List<FrameType>();
            messages.Subscribe<FrameChangedMessage>(m => shown.Add(m.FrameType));
            new FrameManager(factory.Object);
            CmdBase.ClassFactory = factory.Object;

            messages.Send(new ShowFrameMessage(FrameType.SystemList));
            messages.Send(new ShowFrameMessage(FrameType.SimpleDownloaderCard));
            card.Setup(c => c.CanLeave()).ReturnsAsync(false);
            messages.Send(new ShowFrameMessage(FrameType.SystemList));
            Assert.Equal(FrameType.SimpleDownloaderCard, adminTool.ActiveFrame);

            object listBefore = list;
            new CmdCloseFrameAndComeBackPreviousFrame().Execute(new CmdParamsCloseFrameAndComeBackPreviousFrame
            {
                HideFrameType = FrameType.SimpleDownloaderCard,
                ShowFrameType = FrameType.SystemList
            });

            Assert.Equal(FrameType.SystemList, adminTool.ActiveFrame);
            Assert.Null(frames.GetFrame(FrameType.SimpleDownloaderCard));
            Assert.NotSame(listBefore, frames.GetFrame(FrameType.SystemList));
            Assert.Equal(new List<FrameType> { FrameType.SystemList, FrameType.SimpleDownloaderCard, FrameType.SystemList, FrameType.SystemList }, shown);
            card.Verify(c => c.CanLeave(), Times.Once());
        }
    }
}
