using System.Collections.Generic;
using System.Collections.ObjectModel;
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.MessageDialog;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.MagneticCard;
using Moq;
using ParametersManager;
using ParametersManager.Parameters.Dialogs;
using ParametersManager.Parameters.MagneticCard;
using Types.Dialogs;
using Types.MagneticCard;
using Types.Views;
using ViewModels.Dialogs;
using ViewModels.MagneticCard;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class DialogViewModelTests
    {
        [Fact]
        public void The_message_dialog_shows_its_parameter_and_hands_back_the_pressed_button_before_it_closes()
        {
            var order = new List<string>();
            var messageManager = new Mock<IMessageManager>();
            messageManager.Setup(m => m.Process(It.IsAny<MessageDialogResultMessage>()))
                          .Callback<MessageDialogResultMessage>(m => order.Add("result " + m.ButtonType));
            messageManager.Setup(m => m.Send(It.IsAny<CloseViewMessage>()))
                          .Callback<CloseViewMessage>(m => order.Add("close " + m.ViewType));
            var buttons = new Mock<IMessageDialogButtonCollection>();
            buttons.Setup(b => b.Buttons).Returns(new ObservableCollection<IMessageDialogButton>());
            var parameters = new ParameterManager();
            parameters.AddParameter(new MessageDialogParameter(MessageDialogType.Question, "Caption", "Text", buttons.Object));

            var vm = new VMMessage(messageManager.Object, parameters);

            Assert.Equal(MessageDialogType.Question, vm.MessageType);
            Assert.Equal("Text", vm.Text);
            Assert.Same(buttons.Object.Buttons, vm.Buttons);
            Assert.False(vm.CmdButtonPressed.CanExecute("Yes"));
            vm.CmdButtonPressed.Execute(MessageDialogButtonType.No);
            Assert.Equal(new[] { "result " + MessageDialogButtonType.No, "close " + ViewType.MessageDialog }, order);
        }

        [Fact]
        public void The_rich_text_dialog_shows_the_link_of_its_parameter_and_closes_its_own_view()
        {
            var messageManager = new Mock<IMessageManager>();
            var parameters = new ParameterManager();
            parameters.AddParameter(new RichTextMessageDialogParameter("Header", "Caption", "https://example.org/", "Body", "Footer", "Link"));

            var vm = new VMRichTextMessage(messageManager.Object, parameters);
            vm.CmdClose.Execute(null);

            Assert.Equal(new[] { "Header", "https://example.org/", "Body", "Footer", "Link" }, new[] { vm.Text, vm.URL, vm.Text1, vm.Text2, vm.Text3 });
            messageManager.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.RichTextMessageDialogView)));
        }

        [Fact]
        public void A_swiped_card_closes_the_swipe_window_only_with_a_card_version_and_reaches_the_waiting_action()
        {
            var messageManager = new Mock<IMessageManager>();
            var classFactory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            Mock.Get(classFactory.Object.Managers).Setup(m => m.MessageManager()).Returns(messageManager.Object);
            CmdBase.ClassFactory = classFactory.Object;
            var parameters = new ParameterManager();
            parameters.AddParameter(new SwipeMagneticCardOperationTextParameter(MagneticCardOperation.ReadCYMENEX));
            var vm = new VMSwipeMagneticCard(parameters);

            vm.OnCardSwiped("CARD-7");
            bool closesWithoutVersion = vm.CmdCloseMagneticCardSwipeOrTypeIn.CanExecute(vm.CmdParamsCloseMagneticCardSwipeOrTypeIn);
            vm.CardVersion = 3;
            vm.CmdCloseMagneticCardSwipeOrTypeIn.Execute(vm.CmdParamsCloseMagneticCardSwipeOrTypeIn);

            Assert.Equal(MagneticCardOperation.ReadCYMENEX, vm.Operation);
            Assert.False(closesWithoutVersion);
            messageManager.Verify(m => m.Process(It.Is<SystemIdCardEnteredMessage>(c => c.CardId == "CARD-7" && c.CardVersion == 3)));
            messageManager.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.MagneticCardSwipeOrTypeIn)));
        }
    }
}
