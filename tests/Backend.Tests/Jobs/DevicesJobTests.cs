using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using System.IO;
using System.Text;
using Backend.Tests.Fixture;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPIConstants;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIComPortManager;
using CLIQAPI.Types.Diagnostics;
using Moq;
using Optional;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Messages.Diagnostic;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.RemotePDs;
using OnlineSOs.Messages.Wipe;
using OnlineSOs.Replies.Diagnostics;
using OnlineSOs.Replies.RemotePDs;
using OnlineSOs.Replies.Special;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Dialogs;
using Types.Views;
using ViewModels.Dialogs;
using ViewModels.ElectronicInformation;
using ViewModels.Frames;
using ViewModels.Misc;
using ViewModels.PD;
using ViewModels.WipeCenter;
using Commands.CmdParameters.Programming;
using Commands.Programming;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Replies.ElectronicKeys;
using OnlineSOUtils.Utils;
using Types.KeyList;
using Types.Programming;
using ViewModels.ProgrammingCard;
using OnlineSOs.Replies.Cylinders;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.Programming;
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
            _remotePDs.Verify(r => r.CreateRemotePDsRange(It.Is<CreateRemotePDsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8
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
            _remotePDs.Verify(r => r.SetRemotePDField(It.Is<SetRemotePDFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8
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
            wipes.Verify(w => w.WipeElement(It.Is<WipeElementServerMessage>(m => m.AccessToken == JobSteps.Token && m.ElementType == WipeElementTypeSO.Key)), Times.Once);
        }

        /// <summary>
        /// The element on the port picked is read into its information card. Its diagnostics
        /// report, with the installation's right to it and the user's consent to the long read,
        /// reads the element on that port in the programming device (an ASIC2 element of the port's
        /// family that answers its presence and its downloader and refuses the rest) and the
        /// protected reads the server makes of that port, and is written as the file that the
        /// system's viewer is asked to open.
        /// </summary>
        [Theory]
        [InlineData(0, CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply, "SystemKey", "Port system key", SecureCommandPortType.SystemKey)]
        [InlineData(1, CLIQAPIFCode.Asic2FCI_Depositing_M, "Key", "Port key", SecureCommandPortType.Key)]
        [InlineData(2, CLIQAPIFCode.Asic2FCI_Depositing_P, "Cylinder", "Port cylinder", SecureCommandPortType.Cylinder)]
        public async Task TheElementOnThePortPickedIsReadIntoItsCardWhoseReportReadsItInTheDeviceIntoTheFileShown(int picked, CLIQAPIFCode fCode, string element, string port,
            SecureCommandPortType serverPort)
        {
            var main = await _program.SignInAsync();
            _program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>()))
                .Returns(new InstallationRightsSO { GetCliqElementDebugInformation = true });
            main.SelectedInstallation = main.SelectedInstallation;
            var identity = new CLIQAPIElementIdentityExtended { CYMENEX = "C-1" };
            _program.Device.Setup(d => d.GetElementCLIQAPIElementIdentityExtended(It.IsAny<CLIQAPIPDPort>())).Returns(identity);
            var protectedReads = _program.Contract<IDiagnosticsServiceContract>();
            protectedReads.Setup(d => d.ExecuteProtectedCommand(It.IsAny<ExecuteProtectedCommandMessage>()))
                .Returns(JobSteps.Done(typeof(ExecuteProtectedCommandsServerReply), new ExecuteProtectedCommandsServerReply { ProtectedCommands = new List<ProtectedCommandServerReply>() }));
            byte[] presence = new byte[24];
            Encoding.ASCII.GetBytes("C-1").CopyTo(presence, 1);
            presence[16] = CLIQAPIConversions.CLIQAPIFCodeToByte(fCode);
            presence[17] = 3;
            presence[19] = 12;
            byte onPort = (byte)(0x20 * (picked + 1));
            using var device = new FakeSerialPort((address, command, data) =>
                address == onPort && command == 0x01 ? (CLIQAPIACKs.Executed, presence)
                : address == onPort && command == 0x15 ? (CLIQAPIACKs.Executed, new byte[] { 0, 0, 0x08, 0x01, 0, 0 })
                : (CLIQAPIACKs.BadDataInCommand, new byte[0]));
            string shown = Path.Combine(Path.GetTempPath(), element + "_gr-3_id-12_aaCode--_C-1.txt");
            File.Delete(shown);
            VMElectronicInformation card = null;
            _program.Views.OnShow<VMElectronicInformation>(ViewType.ElectronicInformationCard, opened => card = opened);
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, message => message.CmdButtonPressed.Execute(MessageDialogButtonType.OK));
            var selection = _program.Resolve<VMElectronicInformationPortSelection>();

            selection.CmdParamsShowElectronicInformation.Port = selection.Ports[picked];
            selection.CmdShowElectronicInformationCard.Execute(selection.CmdParamsShowElectronicInformation);
            await ProgramFixture.Until(() => card != null);
            card.CmdGenerateDiagnosticReport.Execute(card.CmdParamsGenerateDiagnosticReport);
            await ProgramFixture.Until(() => File.Exists(shown));

            string report = File.ReadAllText(shown);
            File.Delete(shown);
            Assert.Same(identity, card.Identity);
            Assert.Matches("Cliq port +\\| +" + port + "\\s", report);
            Assert.Matches("Unit number in the group +\\| +12 ", report);
            Assert.Contains("Command 0x04 failed with error 10052", report);
            protectedReads.Verify(d => d.ExecuteProtectedCommand(It.Is<ExecuteProtectedCommandMessage>(m => m.AccessToken == JobSteps.Token && m.Port == serverPort && m.CommandCode == 0x37)), Times.Once);
        }

        /// <summary>
        /// A reply longer than a response may be is refused with its code once the line is quiet,
        /// and the serial port answers the next command.
        /// </summary>
        [Fact]
        public void AReplyTooLongIsRefusedWithItsCodeAndThePortAnswersTheNextCommand()
        {
            using var device = new FakeSerialPort((address, command, data) => (CLIQAPIACKs.Executed, new byte[command == 0x15 ? 70 : 6]));
            var response = new CLIQAPIResponseCommand();

            Assert.Equal(206, ComPortManager.SendAndReceiveCommand(CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.Cylinder, 0x15, new byte[0]), ref response));
            Assert.Equal(0, ComPortManager.SendAndReceiveCommand(CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.Cylinder, 0x01, new byte[0]), ref response));
            Assert.Equal(6, response.SLN);
        }

        /// <summary>
        /// A local PD of the PD list the main menu shows (the one made new there, in the row the
        /// local node lists it in) is deleted from the list's context menu: no operation serves the
        /// local PDs, so it is marked deleted and waits among the system's changes.
        /// </summary>
        [Fact]
        public async Task ALocalPDDeletedFromThePDListsContextMenuIsMarkedDeletedAmongTheSystemsChanges()
        {
            var main = await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            _program.Frames.OnFrame(FrameType.PDList, () => new VMFPDList(_program.ClassFactory, system));
            ILocalPD made = null;
            _program.Views.OnShow<VMLocalPDCard>(ViewType.LocalPDCard, card => made = card.LocalPDSource);
            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.ShowPDList);
            tile.Command.Execute(tile.CommandParameter);
            var list = (VMFPDList)Frame(FrameType.PDList).ViewModel;
            list.CmdCreateNewPD.Execute(list.CmdParamsCreateNewPD);
            await ProgramFixture.Until(() => made != null);
            list.SelectedItem = list.PDList.InsertLocalPD(list.PDList.FindLocalNodePosition() + 1, made);

            IContextOption delete = main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelectedPDs);
            delete.Command.Execute(delete.CommandParameter);

            await ProgramFixture.Until(() => made.Deleted);
            Assert.True(system.ServicesCache.LocalPDsService.AreTherePendingChanges());
            Assert.True(system.PendingChanges);
        }

        /// <summary>
        /// The mobile node, the last row of the PD list the main menu shows, is opened and closed
        /// again by its node command.
        /// </summary>
        [Fact]
        public async Task ThePDListsLastNodeOpenedIsClosedAgainByItsNodeCommand()
        {
            var main = await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            _program.Frames.OnFrame(FrameType.PDList, () => new VMFPDList(_program.ClassFactory, system));
            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.ShowPDList);
            tile.Command.Execute(tile.CommandParameter);
            var list = (VMFPDList)Frame(FrameType.PDList).ViewModel;
            var mobile = list.PDList.Get(list.PDList.FindMobileNodePosition());

            mobile.CmdChangePDNodeState.Execute(mobile.CmdParamsChangePDNodeState);
            mobile.CmdChangePDNodeState.Execute(mobile.CmdParamsChangePDNodeState);

            Assert.Null(list.PDList.Get(list.PDList.FindMobileNodePosition() + 1));
            Assert.Equal(global::Types.UI.ListNodeState.Close, mobile.NodeState);
        }

        /// <summary>
        /// A key of a CLIQ Go system with no marking is programmed with the marking typed in on
        /// the marking card, through the key programming contract; its card shows it done.
        /// </summary>
        [Fact]
        public async Task AKeyWithoutAMarkingIsProgrammedWithTheOneTypedInThroughTheProgrammingContract()
        {
            await _program.SignInAsync();
            var system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            keys.Setup(k => k.GetElectronicKeyByID(It.Is<GetElectronicKeyByIDServerMessage>(m => m.IDElectronicKey == 7))).Returns(() => ElectronicKeySO.CreateWithDefaultValues(1, 8, 7, 0, "k7", ""));
            keys.Setup(k => k.ProgramElectronicKey(It.IsAny<ProgramElectronicKeyServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ProgramElectronicKeyServerReply), new ProgramElectronicKeyServerReply { ElectronicKey = ElectronicKeySO.CreateWithDefaultValues(1, 8, 7, 0, "k7", "M-9") }) });
            var parameters = _program.ClassFactory.Managers.ParameterManager();
            _program.Views.OnShow<VMSetMarking>(ViewType.SetMarking, marking =>
            {
                marking.Marking = "M-9";
                marking.CmdSetMarking.Execute(marking.CmdParamsSetMarkingOK);
            }, () => new VMSetMarking(parameters));
            VMProgrammingCard card = null;
            _program.Views.OnShow<VMProgrammingCard>(ViewType.ProgrammingCard, shown => card = shown, () => new VMProgrammingCard(_program.ClassFactory, parameters));
            var key = system.ServicesCache.ElectronicKeysService.GetElectronicKeyByID(7);

            new CmdShowCLIQGoKeyProgrammingCard().Execute(new CmdParamsShowCLIQGoKeyProgrammingCard { SystemContext = system, ItemType = KeyListItemType.ElectronicKey, Item = key });
            await ProgramFixture.Until(() => card != null);
            card.CmdProgram.Execute(null);

            await ProgramFixture.Until(() => card.ProgrammingState == ProgrammingActionType.Done);
            keys.Verify(k => k.ProgramElectronicKey(It.Is<ProgramElectronicKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8
                && m.IDElectronicKey == 7 && m.KeyMarking.Equals(Option.Some("M-9")) && !m.ReprogramKey)), Times.Once);
        }

        /// <summary>
        /// Programming the selected elements of a CLIQ Go system counts the server's keys and
        /// cylinder sides to program on the options card; its choice programs them one by one
        /// through the key and cylinder side programming contracts.
        /// </summary>
        [Fact]
        public async Task ProgrammingTheSelectedElementsProgramsTheServersKeysAndCylinderSidesToProgramOneByOne()
        {
            await _program.SignInAsync();
            var system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            var toProgram = new GetElectronicKeysToProgramServerReply();
            toProgram.ElectronicKeysToProgram.Add(new ProgrammingElectronicKey(7, false, 1));
            keys.Setup(k => k.GetElectronicKeysToProgram(It.IsAny<GetElementsToProgramServerMessage>())).Returns(toProgram);
            keys.Setup(k => k.GetElectronicKeyByID(It.Is<GetElectronicKeyByIDServerMessage>(m => m.IDElectronicKey == 7))).Returns(() => ElectronicKeySO.CreateWithDefaultValues(1, 8, 7, 0, "k7", "K7"));
            keys.Setup(k => k.ProgramElectronicKey(It.IsAny<ProgramElectronicKeyServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ProgramElectronicKeyServerReply), new ProgramElectronicKeyServerReply { ElectronicKey = ElectronicKeySO.CreateWithDefaultValues(1, 8, 7, 0, "k7", "K7") }) });
            var cylinders = _program.Contract<ICylindersServiceContract>();
            cylinders.Setup(c => c.GetCylindersToProgram(It.IsAny<GetElementsToProgramServerMessage>()))
                .Returns(new GetCylindersToProgramServerReply { CylindersToProgram = new HashSet<ProgrammingCylinderSideWithId> { new ProgrammingCylinderSideWithId(9, ProgrammingCylinderSide.A) } });
            cylinders.Setup(c => c.GetCylinderByID(It.Is<GetCylinderByIDServerMessage>(m => m.IDCylinder == 9))).Returns(() =>
            {
                var cylinder = CylinderSO.CreateWithDefaultValues(9, 1, 8);
                cylinder.Marking = "C9";
                cylinder.ASide.SideType = CylinderSideTypeSO.Electronic;
                cylinder.BSide.SideType = CylinderSideTypeSO.None;
                cylinder.SidesType = CylinderSidesTypeSO.ElectronicNone;
                return cylinder;
            });
            cylinders.Setup(c => c.ProgramCylinderSide(It.IsAny<ProgramCylinderSideServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ProgramCylinderSideServerReply), new ProgramCylinderSideServerReply { Cylinder = CylinderSO.CreateWithDefaultValues(9, 1, 8), Side = ProgrammingCylinderSideSO.A }) });
            var parameters = _program.ClassFactory.Managers.ParameterManager();
            VMProgrammingOptionsCard options = null;
            _program.Views.OnShow<VMProgrammingOptionsCard>(ViewType.ProgrammingOptionsCard, shown => (options = shown).CmdProgram.Execute(null), () => new VMProgrammingOptionsCard(_program.ClassFactory, parameters));
            Task programming = null;
            _program.Views.OnShow<VMSelectedElementsProgrammingCard>(ViewType.SimpleProgrammingCard, card => programming = card.ProgramAsync(), () => new VMSelectedElementsProgrammingCard(_program.ClassFactory, parameters));
            var list = new VMFPDList(_program.ClassFactory, system);

            list.CmdProgrammingSelectedElements.Execute(list.CmdParamsProgrammingSelectedElements);
            await ProgramFixture.Until(() => programming != null);
            await programming;

            Assert.Equal((1, 1), (options.Options.NrKeys, options.Options.NrCylsSides));
            keys.Verify(k => k.ProgramElectronicKey(It.Is<ProgramElectronicKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystem == 8 && m.IDElectronicKey == 7)), Times.Once);
            cylinders.Verify(c => c.ProgramCylinderSide(It.Is<ProgramCylinderSideServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystem == 8 && m.IDCylinder == 9 && m.Side == ProgrammingCylinderSideSO.A)), Times.Once);
        }
    }
}
