using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.Diagnostics;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Messages.RemotePDs;
using OnlineSOs.Messages.Wipe;
using OnlineSOs.Replies.RemotePDs;
using OnlineSOs.Replies.Special;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.ElectronicInformation;
using ViewModels.Frames;
using ViewModels.Misc;
using ViewModels.PD;
using ViewModels.WipeCenter;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The remote programming device jobs through the program as the start builds it: the list
    /// shown from the main menu, its range and card commands, down to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class DevicesJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly Mock<IRemotePDsServiceContract> _remotePDs;

        public DevicesJobTests()
        {
            _remotePDs = _program.Contract<IRemotePDsServiceContract>();
            _remotePDs.Setup(r => r.GetRemotePDsSummaryByType(It.IsAny<GetRemotePDsSummaryByTypeServerMessage>())).Returns(new GetRemotePDsSummaryByTypeServerReply { WallPDs = 1 });
            var hall = new RemotePDSO { ID = 21, IDInstallation = 1, IDSystem = 8, Name = "Hall", Label = "L1", Notes = "n", RemotePDType = RemotePDSOType.WallPD, RecordVersion = 6 };
            hall.CLIQProgrammingInformation.ProgrammingMode = CLIQProgrammingModeSO.Unprogrammed;
            _remotePDs.Setup(r => r.GetRemotePDsRangeByType(It.Is<GetRemotePDsRangeByTypeServerMessage>(m => m.RemotePDType == RemotePDSOType.WallPD)))
                .Returns(new GetRemotePDsRangeByTypeServerReply { RemotePDType = RemotePDSOType.WallPD, TotalRemotePDs = 1, RangeFrom = 1, RangeTo = 1, RemotePDs = new List<RemotePDSO> { hall } });
            _program.Frames.OnFrame<VMFRemotePDList>(FrameType.RemoteProgrammingDeviceList);
            _program.Frames.OnFrame(FrameType.RemoteProgrammingDeviceCard, () => new VMRemotePDCard(_program.ClassFactory));
        }

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The remote PD list as its main menu tile shows it, with the wall device selected.
        /// </summary>
        private async Task<VMFRemotePDList> ShowListAsync()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(8);
            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.RemoteProgrammingDeviceList);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.RemoteProgrammingDeviceList);
            var list = (VMFRemotePDList)Frame(FrameType.RemoteProgrammingDeviceList).ViewModel;
            list.SelectedItem = list.Items.Single(i => i.RemotePDListItem.ID == 21);
            return list;
        }

        private FakeWindow Frame(FrameType frameType) => (FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(frameType);

        [Fact]
        public async Task TheNewRangeOfTheRemotePDListAddsTheNumberTypedOfTheSelectedDevicesKind()
        {
            var list = await ShowListAsync();
            _remotePDs.Setup(r => r.CreateRemotePDsRange(It.IsAny<CreateRemotePDsRangeServerMessage>())).Returns(3);
            _program.Views.OnShow<VMExpandElements>(ViewType.ExpandElements, card =>
            {
                card.CmdParamsExpandElements.Quantity = 3;
                card.CmdExpandElements.Execute(card.CmdParamsExpandElements);
            });

            list.CmdShowExpandRemotePDElementsCard.Execute(list.CmdParamsShowExpandRemotePDElements);

            await ProgramFixture.Until(() => _remotePDs.Invocations.Any(i => i.Method.Name == nameof(IRemotePDsServiceContract.CreateRemotePDsRange)));
            _remotePDs.Verify(r => r.CreateRemotePDsRange(It.Is<CreateRemotePDsRangeServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDSystem == 8
                && m.RemotePDType == RemotePDSOType.WallPD && m.HowManyRemotePDs == 3)), Times.Once);
        }

        [Fact]
        public async Task TheCardOfTheSelectedRemotePDSavesTheLabelEditedAsTheServersField4AndGoesBackToTheList()
        {
            var list = await ShowListAsync();
            _remotePDs.Setup(r => r.SetRemotePDField(It.IsAny<SetRemotePDFieldServerMessage>())).Returns(7);

            list.CmdShowPDCard.Execute(list.CmdParamsShowPDCard);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.RemoteProgrammingDeviceCard);
            var card = (VMRemotePDCard)Frame(FrameType.RemoteProgrammingDeviceCard).ViewModel;
            card.RemotePD.Label = "Lobby";
            card.CmdUpdateRemotePDAndCloseCard.Execute(card.CmdParamsUpdateRemotePDAndCloseCard);

            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.RemoteProgrammingDeviceList);
            _remotePDs.Verify(r => r.SetRemotePDField(It.Is<SetRemotePDFieldServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDSystem == 8
                && m.IDRemotePD == 21 && m.RecordVersion == 6 && m.IDField == 4 && m.OldValue == "L1" && m.NewValue == "Lobby")), Times.Once);
            Assert.Equal(("Lobby", 7), (card.RemotePDSource.Label, card.RemotePDSource.RecordVersion));
            Assert.Same(card.RemotePDSource, list.Items.Single(i => i.RemotePDListItem.ID == 21).RemotePDListItem.Item);
        }

        /// <summary>
        /// The wipe centre opens the wiping card of a key, which wipes the key in the device
        /// through the wipe contract and closes.
        /// </summary>
        [Fact]
        public async Task TheWipeCentreOpensTheWipingCardOfAKeyWhichWipesItThroughTheWipeContract()
        {
            await _program.SignInAsync();
            var wipes = _program.Contract<IWipeServiceContract>();
            wipes.Setup(w => w.WipeElement(It.IsAny<WipeElementServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            var closed = _program.AskedToClose(ViewType.SimpleWipingCard);
            _program.Views.OnShow<VMSimpleWipeCard>(ViewType.SimpleWipingCard, card => card.CmdWipe.Execute(null));

            _program.Resolve<VMWipeCenter>().CmdWipeKey.Execute(null);

            await ProgramFixture.Until(closed);
            wipes.Verify(w => w.WipeElement(It.Is<WipeElementServerMessage>(m => m.AccessToken == "acc" && m.ElementType == WipeElementTypeSO.Key)), Times.Once);
        }

        /// <summary>
        /// The port chosen is read in the programming device into the information card, which
        /// offers the element's diagnostics report for that port.
        /// </summary>
        [Fact]
        public async Task TheChosenPortIsReadIntoTheInformationCardWhichOffersItsReport()
        {
            await _program.SignInAsync();
            var identity = new CLIQAPIElementIdentityExtended { CYMENEX = "C-1" };
            _program.Device.Setup(d => d.GetElementCLIQAPIElementIdentityExtended(CLIQAPIPDPort.Cylinder)).Returns(identity);
            VMElectronicInformation card = null;
            _program.Views.OnShow<VMElectronicInformation>(ViewType.ElectronicInformationCard, shown => card = shown);
            var selection = _program.Resolve<VMElectronicInformationPortSelection>();

            selection.CmdParamsShowElectronicInformation.Port = CLIQAPIPDPort.Cylinder;
            selection.CmdShowElectronicInformationCard.Execute(selection.CmdParamsShowElectronicInformation);

            await ProgramFixture.Until(() => card != null);
            Assert.Same(identity, card.Identity);
            Assert.Equal(CLIQAPIPDPort.Cylinder, card.CmdParamsGenerateDiagnosticReport.Port);
            Assert.NotNull(card.CmdGenerateDiagnosticReport);
        }
    }
}
