using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ApplicationServices.ApplicationContextService.SubServices;
using DataModel.Maintenance;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Maintenance;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.General;
using ViewModels.Maintenance;
using Backend.Tests.Collections;
using DesktopLibrary.Dialogs;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Misc;
using Interfaces.UI.MessageDialog;
using Interfaces.UI.ProgressBar;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using MessagesManager.Messages.DateTimePicker;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Moq;
using ParametersManager;
using ParametersManager.Parameters.Dialogs;
using Types.Dialogs;
using Types.Entities.General;
using Types.MessageDialog;
using Types.Views;
using UIModel.DateTimer;
using UIModel.ProgressBar;
using ViewModels.DateTimer;
using ViewModels.Dialogs;
using ViewModels.EditConflict;
using ViewModels.ProgressBar;
using Xunit;

namespace Backend.Tests.ManagersViewModelsManager
{
    /// <summary>
    /// The view manager joined by the real message manager to the desktop dialogs and the
    /// dialogs' view models; the views are mocks, each answered by its view model while shown.
    /// </summary>
    public class ViewManagerMessagesTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory>();
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly MessageManager _messages;
        private readonly object _view = new object();

        public ViewManagerMessagesTests()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Views).Returns(_views.Object);
            _factory.Setup(f => f.Commands).Returns(Mock.Of<IClassFactoryCommands>());
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            _views.Setup(v => v.GetSignature(_view)).Returns(ViewType.VMessage + "_");
            new ViewManager(_factory.Object);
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

        private void ShowsAs(ViewType viewType)
        {
            _views.Setup(v => v.Generate(viewType)).Returns(_view);
            _views.Setup(v => v.GetSignature(_view)).Returns(viewType + "_");
        }

        [Fact]
        public void Confirm_operation_returns_what_the_dialog_answered_once_the_word_is_typed()
        {
            ShowsAs(ViewType.ConfirmOperationDialog);
            bool confirmableWithWrongWord = true;
            bool cancel = false;
            _views.Setup(v => v.ShowDialog(_view)).Callback(() =>
            {
                var vm = new VMConfirmOperation(_messages, _parameters);
                vm.TypedWord = "delet";
                confirmableWithWrongWord = vm.CmdConfirm.CanExecute(null);
                vm.TypedWord = vm.ConfirmationWord;
                (cancel ? vm.CmdCancel : vm.CmdConfirm).Execute(null);
            });
            var dialog = new ConfirmOperationDialogDesktop(_factory.Object);

            bool confirmed = dialog.ConfirmOperation("DELETE");
            cancel = true;
            bool confirmedAfterCancel = dialog.ConfirmOperation("DELETE");

            Assert.False(confirmableWithWrongWord);
            Assert.True(confirmed);
            Assert.False(confirmedAfterCancel);
            _views.Verify(v => v.Close(_view), Times.Exactly(2));
        }

        [Fact]
        public void An_edit_conflict_returns_the_result_chosen_in_the_view_its_item_names()
        {
            ShowsAs(ViewType.EditConflictView);
            _factory.Setup(f => f.UI.GenerateEditConflictItem(It.IsAny<Guid>(), It.IsAny<ViewType>(), It.IsAny<EntityType>(), It.IsAny<string>(), It.IsAny<int>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<bool>()))
                    .Returns<Guid, ViewType, EntityType, string, int, string, string, bool>((id, view, type, name, field, current, destiny, cancel) => new EditConflictItem(id, view, type, name, field, current, destiny, cancel));
            _views.Setup(v => v.ShowDialog(_view)).Callback(() => new VMEditConflict(_messages, _parameters).CmdResult.Execute(EditConflictDialogResult.KeepMine));

            var result = new EditConflictDialog(_factory.Object).ShowEditConflict(EntityType.User, "Ann", 3, "stored", "mine");

            Assert.Equal(EditConflictDialogResult.KeepMine, result);
            _views.Verify(v => v.Close(_view), Times.Once);
        }

        [Fact]
        public void The_progress_bar_view_is_shown_once_for_its_tasks_and_hidden_after_the_last()
        {
            ShowsAs(ViewType.IndeterministicProgressBar);
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IUIIndeterministicProgressBar>()).Returns(new PlainCollection<IUIIndeterministicProgressBar>());
            _factory.Setup(f => f.UI.GenerateUIIndeterministicProgressBar(It.IsAny<Guid>())).Returns<Guid>(id => new UIIndeterministicProgressBar(id));
            VMIndeterministicProgressBar vm = null;
            _views.Setup(v => v.Show(_view)).Callback(() => vm = new VMIndeterministicProgressBar(_factory.Object));
            var busy = new BusyDialogDesktop(_factory.Object);

            Guid first = busy.AddTask("Reading");
            Guid second = busy.AddTask("Writing");
            busy.UpdateTask(second, "Writing 2");
            busy.RemoveTask(first);

            Assert.Equal("Writing 2", Assert.Single(vm.List).Text);
            _views.Verify(v => v.Close(_view), Times.Never);
            busy.RemoveTask(second);
            _views.Verify(v => v.Show(_view), Times.Once);
            _views.Verify(v => v.Close(_view), Times.Once);
        }
   
        [Fact]
        public void A_time_picker_returns_the_time_chosen_in_its_card_and_hands_it_on_with_its_id()
        {
            ShowsAs(ViewType.TimeCard);
            _views.Setup(v => v.ShowDialog(_view)).Callback(() =>
            {
                var vm = new VMTimeCard(_factory.Object, _messages, _parameters);
                vm.Time = new TimeSpan(14, 30, 0);
                _messages.Process(new TimePickerResultPrivateMessage(new DateTime(2001, 1, 1), "other"));
                vm.CmdAccept.Execute(null);
            });
            DateTimePickerResultMessage handedOn = null;
            _messages.Subscribe<DateTimePickerResultMessage>(m => handedOn = m);

            DateTime chosen = new DateTimePicker(_factory.Object).ShowTimePicker(new DateTime(2026, 5, 4, 9, 0, 0), "start");

            Assert.Equal(new DateTime(2026, 5, 4, 14, 30, 0), chosen);
            Assert.Equal(new object[] { chosen, "start" }, new object[] { handedOn.DateTime, handedOn.ID });
            _views.Verify(v => v.Close(_view), Times.Once);
        }

        [Fact]
        public void The_maintenance_check_leaves_the_windows_to_inform_of_in_the_UI_context_and_shows_them()
        {
            var windows = new List<IMaintenanceItem> { new MaintenanceItem { Message = "Upgrade" } };
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IMaintenanceEntityContainer>())
                .Returns(Mock.Of<IMaintenanceEntityContainer>(c => c.GetMaintenanceWindowsToInformAsync() == Task.FromResult(windows)));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IMaintenanceService>()).Returns(() => new global::MaintenanceService.MaintenanceService(_factory.Object));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().UI).Returns(new ApplicationContextServiceUI(null));
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _views.Setup(v => v.Generate(ViewType.MaintenanceWindow)).Returns(_view);
            VMMaintenanceList shown = null;
            _views.Setup(v => v.ShowDialog(_view)).Callback(() => shown = new VMMaintenanceList(_factory.Object));

            _messages.Send(new CheckMaintenanceMessage());

            Assert.Equal("Upgrade", shown.MaintenanceItems.Single().Message);
        }
    }
}
