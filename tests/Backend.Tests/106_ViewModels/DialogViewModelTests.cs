using System.Collections.Generic;
using System.Collections.ObjectModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Dialogs;
using Moq;
using Types.Dialogs;
using Types.Views;
using ViewModels.Dialogs;
using ViewModels.TimeZones;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class DialogViewModelTests
    {
        [Fact]
        public void A_pressed_button_is_handed_back_before_the_message_dialog_closes()
        {
            var order = new List<string>();
            var messageManager = new Mock<IMessageManager>();
            messageManager.Setup(m => m.Process(It.IsAny<MessageDialogResultMessage>()))
                          .Callback<MessageDialogResultMessage>(m => order.Add("result " + m.ButtonType));
            messageManager.Setup(m => m.Send(It.IsAny<CloseViewMessage>()))
                          .Callback<CloseViewMessage>(m => order.Add("close " + m.ViewType));
            var vm = new VMMessage(messageManager.Object);

            Assert.False(vm.CmdButtonPressed.CanExecute("Yes"));
            Assert.True(vm.CmdButtonPressed.CanExecute(MessageDialogButtonType.No));
            vm.CmdButtonPressed.Execute(MessageDialogButtonType.No);

            Assert.Equal(new[] { "result " + MessageDialogButtonType.No, "close " + ViewType.MessageDialog }, order);
        }

        [Fact]
        public void The_time_zone_picker_lists_the_tree_the_service_builds()
        {
            var areas = new ObservableCollection<IIANATimeZoneItem>();
            var items = new Mock<IIANATimeZoneItems>();
            items.Setup(i => i.Items).Returns(areas);
            var service = new Mock<ITimeZoneService>();
            service.SetupGet(s => s.TimeZoneItems).Returns(items.Object);

            var vm = new VMSelectTimeZones(Mock.Of<IClassFactory>(), service.Object);

            service.Verify(s => s.BuildTimeZones(), Times.Once);
            Assert.Same(areas, vm.TimeZones);
        }
    }
}
