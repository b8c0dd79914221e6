using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Dialogs;
using Interfaces.Managers;
using Moq;
using OnlineSOs.Entities.ElectronicProductMapping;
using Types.Dialogs;
using Types.General;
using ViewModels.ElectronicProducts.ElectronicProductMappingCard;
using ViewModels.Frames.Lists.ElectronicProducts;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class MappingListTests
    {
        private readonly Mock<IElectronicProductsMappingDispatcher> _server = new Mock<IElectronicProductsMappingDispatcher>();
        private readonly Mock<IMessageDialog> _dialog = new Mock<IMessageDialog>();
        private readonly Mock<IGeneralExceptionUtils> _exceptions = new Mock<IGeneralExceptionUtils>();

        // The list as the class factory builds it, over a mocked server holding two rules.
        private VMElectronicProductMappingList List(bool mayDelete)
        {
            _server.Setup(s => s.GetAllElectronicProductMappingsAsync()).ReturnsAsync(new List<ExistingElectronicProductMappingSo>
            {
                new ExistingElectronicProductMappingSo { Id = 1, Name = "one" },
                new ExistingElectronicProductMappingSo { Id = 2, Name = "two" },
            });
            var indicator = new Mock<IUiProcessIndicator>();
            indicator.Setup(i => i.ExecuteAsync(It.IsAny<Func<Task>>(), It.IsAny<JobType>())).Returns((Func<Task> a, JobType j) => a());
            var translations = new ElectronicProductMappingTranslations();
            var commands = new UiCommandsFactory(indicator.Object);
            var actions = MappingActionsFactory.ElectronicProductMappingAction(_dialog.Object, translations, _server.Object, _exceptions.Object);
            var confirmation = new DeleteMappingRuleConfirmationAction(_dialog.Object, translations);
            var loader = new CancelableMappingRulesLoader(new MappingRulesLoaderExceptionHandling(
                new MappingRulesLoader(_server.Object, commands, actions, confirmation), _exceptions.Object, new MappingRuleLoaderIssueFactory(_dialog.Object)));
            return new VMElectronicProductMappingList(loader, commands, actions, new MappingListLeaveConfirmationDialog(_dialog.Object, translations), confirmation, true, mayDelete);
        }

        [Fact]
        public async Task TheRulesAreListedAndAConfirmedDeletionTakesTheRuleOffTheList()
        {
            var list = List(true);
            await list.Loading;
            Assert.Equal(new[] { "one", "two" }, list.Rules.Select(r => r.Name));

            _dialog.Setup(d => d.ShowQuestion_Yes_No(It.IsAny<string>())).Returns(MessageDialogButtonType.No);
            list.Rules[0].CmdDelete.Execute(null);
            _server.Verify(s => s.DeleteAsync(It.IsAny<int>()), Times.Never);

            // The server no longer has rule 2: the user is told and the row stays.
            _dialog.Setup(d => d.ShowQuestion_Yes_No(It.IsAny<string>())).Returns(MessageDialogButtonType.Yes);
            _server.Setup(s => s.DeleteAsync(1)).ReturnsAsync(true);
            _server.Setup(s => s.DeleteAsync(2)).ReturnsAsync(false);
            list.Rules[1].CmdDelete.Execute(null);
            _dialog.Verify(d => d.ShowError(new ElectronicProductMappingTranslations().MappingDoesNotExist()), Times.Once);
            list.Rules[0].CmdDelete.Execute(null);
            Assert.Equal(new[] { "two" }, list.Rules.Select(r => r.Name));
        }

        [Fact]
        public async Task WithoutTheRightNothingIsDeletedAndAFailedReadIsTold()
        {
            var list = List(false);
            await list.Loading;
            Assert.False(list.Rules[0].CmdDelete.CanExecute(null));

            var broken = new InvalidOperationException();
            _server.Setup(s => s.GetAllElectronicProductMappingsAsync()).ThrowsAsync(broken);
            list.CmdRefresh.Execute(null);
            _exceptions.Verify(e => e.LogException(broken), Times.Once);
            _dialog.Verify(d => d.ShowError(It.IsAny<string>()), Times.Once);
        }
    }
}
