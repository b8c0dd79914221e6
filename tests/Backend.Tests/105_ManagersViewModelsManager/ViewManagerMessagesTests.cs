using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Misc;
using Interfaces.UI.MessageDialog;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Moq;
using ParametersManager;
using ParametersManager.Parameters.Dialogs;
using Types.Dialogs;
using Types.Views;
using Xunit;

namespace Backend.Tests.ManagersViewModelsManager
{
    public class ViewManagerMessagesTests
    {
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly MessageManager _messages;
        private readonly object _view = new object();

        public ViewManagerMessagesTests()
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(factory.Object);
            factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            factory.Setup(f => f.Views).Returns(_views.Object);
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            _views.Setup(v => v.GetSignature(_view)).Returns(ViewType.VMessage + "_");
            new ViewManager(factory.Object);
        }

        [Fact]
        public void An_open_view_message_shows_the_view_of_its_type_modally()
        {
            _views.Setup(v => v.Generate(ViewType.VAbout)).Returns(_view);

            _messages.Send(new OpenViewMessage(ViewType.AboutWindow));

            _views.Verify(v => v.ShowDialog(_view), Times.Once);
        }

        [Fact]
        public void A_close_view_message_closes_the_open_views_of_its_type_only()
        {
            _views.Setup(v => v.Generate(ViewType.VMessage)).Returns(_view);
            _views.Setup(v => v.ShowDialog(_view)).Callback(() =>
            {
                _messages.Send(new CloseViewMessage(ViewType.VAbout));
                _messages.Send(new CloseViewMessage(ViewType.MessageDialog));
            });

            _messages.Send(new OpenViewMessage(ViewType.MessageDialog));
            _messages.Send(new CloseViewMessage(ViewType.MessageDialog));

            _views.Verify(v => v.Close(_view), Times.Once);
        }

        [Fact]
        public void A_message_dialog_message_hands_its_text_and_buttons_to_the_message_view()
        {
            var buttons = new Mock<IMessageDialogButtonCollection>().Object;
            _views.Setup(v => v.Generate(ViewType.VMessage)).Returns(_view);
            _views.Setup(v => v.ShowDialog(_view)).Callback(() =>
            {
                var dialog = _parameters.GetParameter<MessageDialogParameter>();
                Assert.Equal(MessageDialogType.Warning, dialog.MessageType);
                Assert.Equal("Text", dialog.Text);
                Assert.Same(buttons, dialog.Buttons);
            });

            _messages.Process(new ShowMessageDialogViewMessage(MessageDialogType.Warning, "Text", buttons));

            _views.Verify(v => v.ShowDialog(_view), Times.Once);
        }

        [Fact]
        public void The_view_types_the_senders_name_are_the_ones_the_class_factory_makes()
        {
            Assert.Equal(ViewType.VAbout, ViewType.AboutWindow);
            Assert.Equal(ViewType.VMessage, ViewType.MessageDialog);
            Assert.Equal(ViewType.VRichTextMessage, ViewType.RichTextMessageDialogView);
            Assert.Equal(ViewType.VSwipeMagneticCard, ViewType.MagneticCardSwipeOrTypeIn);
            Assert.Equal(ViewType.VKeyUserAuthentication, ViewType.AAKeyUserAuthenticationWindow);
            Assert.Equal(ViewType.VKeyPukUserAuthentication, ViewType.PinPukChangeView);
        }
    }
}
