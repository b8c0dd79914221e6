using System;
using System.Linq;
using Actions.InstallationActions;
using AdministrationServices.InstallationServices;
using Commands.AdminTool;
using Commands.FixedReports;
using Commands.Installations;
using CustomizationServices.InstallationRightsService;
using DataModel.Installation;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.UserControls;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using LoadOnDemandControllers;
using Messages.Installations;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.Installations;
using Moq;
using Types;
using Types.Views;
using UIModel.EntityRanges;
using ViewModels.AdminTool;
using ViewModels.Frames;
using Xunit;

namespace Backend.Tests.ViewModels
{
    [Collection("IoC")]
    public class InstallationAdministrationTests : AdministrationFixture
    {
        private readonly Mock<IInstallationRightsEntityContainer> _rights = new Mock<IInstallationRightsEntityContainer>();
        private readonly IInstallation _installation = new Installation { ID = 7, Name = "North", Ref_IDReseller = 2 };

        public InstallationAdministrationTests() : base(typeof(CmdShowInstallationCard), typeof(CmdRefreshInstallationList), typeof(CmdSetInstallationRight), typeof(CmdUpdateInstallationField), typeof(CmdPrintResellerActivationCodeReport), typeof(global::Commands.Systems.CmdAssignResellerToSystems))
        {
            var range = new InstallationsRangeInformation(1, LoadOnDemandControllerBase<IInstallation>.DefaultBufferSize, 1);
            range.Installations.Add(_installation);
            Factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IInstallationEntityContainer>())
                .Returns(Mock.Of<IInstallationEntityContainer>(c => c.GetInstallationsRange(1, LoadOnDemandControllerBase<IInstallation>.DefaultBufferSize) == range));
            Factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>().GetEntityContainer<IInstallationRightsEntityContainer>()).Returns(_rights.Object);
            Factory.Setup(f => f.Services.Customization.GenerateInstallationRights()).Returns(() => new InstallationRights());
            Factory.Setup(f => f.Managers.ActionManager().InstallationActions).Returns(new InstallationActions(Factory.Object, null));
            Service<IInstallationService>(new InstallationService(Factory.Object));
            Service<IInstallationRightsService>(new InstallationRightsService(Factory.Object));
            _rights.Setup(c => c.GetInstallationRightsByID(7)).Returns(new InstallationRights { BrandingCode = 5, RecordVersion = 3 });
        }

        /// <summary>
        /// The card the frame receiver builds for the frame the list's command asked for.
        /// </summary>
        private VMInstallationCard OpenCardFromTheList()
        {
            var list = new VMFInstallationList(Factory.Object);
            list.List.NumVisibleItems = 10;
            list.SelectedInstallation = Assert.Single(list.List.VisibleItems);
            list.CmdShowInstallationCard.Execute(list.CmdParamsShowInstallationCard);

            Messages.Verify(m => m.Send(It.Is<ShowFrameMessage>(s => s.FrameType == FrameType.SimpleInstallationCard)));
            return new VMInstallationCard(Factory.Object, Mock.Of<IInternationalPhoneCodesService>());
        }

        [Fact]
        public void TheListOpensTheCardOfTheSelectedInstallationWithItsRights()
        {
            VMInstallationCard card = OpenCardFromTheList();

            Assert.Same(_installation, card.Installation);
            Assert.Equal(Enum.GetValues(typeof(InstallationRightId)).Length, card.InstallationRights.Count);
            Assert.Equal("5", ((ITextBoxUserControl)card.BrandingCode.UserControl).Text);
            Assert.True(Receives<RefreshInstallationListMessage>());
            card.CmdPrintResellerActivationCodeReport.Execute(card.CmdParamsPrintResellerActivationCodeReport);
            Mock.Get(Factory.Object.Managers.ActionManager().FixedReportsActions).Verify(a => a.ShowResellerActivationCodeReport(_installation, false), Times.Once);
        }

        [Fact]
        public void ARightIsSetUnderTheRecordVersionReadAndARefusedOneIsPutBack()
        {
            VMInstallationCard card = OpenCardFromTheList();
            var openLocks = card.InstallationRights.Single(r => r.InstallationRightId == InstallationRightId.OpenLocks);
            _rights.Setup(c => c.SetInstallationRightFieldAsync(7, 3, false, true, InstallationRightId.OpenLocks)).ReturnsAsync(new InstallationRights { RecordVersion = 4 });
            _rights.Setup(c => c.SetInstallationRightFieldAsync(7, 3, "5", "9", InstallationRightId.BrandingCode)).ThrowsAsync(new InvalidOperationException());

            ((ICheckBoxUserControl)openLocks.UserControl).IsChecked = true;
            openLocks.CmdSetInstallationRight.Execute(openLocks.CmdParamSetInstallationRight);
            var brandingCode = (ITextBoxUserControl)card.BrandingCode.UserControl;
            brandingCode.Text = "9";
            card.BrandingCode.CmdSetInstallationRight.Execute(card.BrandingCode.CmdParamSetInstallationRight);

            _rights.Verify(c => c.SetInstallationRightFieldAsync(7, 3, false, true, InstallationRightId.OpenLocks));
            Assert.True(((ICheckBoxUserControl)openLocks.UserControl).IsChecked);
            Assert.Equal("5", brandingCode.Text);
            Assert.False(card.BrandingCode.CmdSetInstallationRight.CanExecute(card.BrandingCode.CmdParamSetInstallationRight));
        }
    }
}
