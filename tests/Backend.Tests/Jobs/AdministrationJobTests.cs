using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System;
using Actions.InstallationActions;
using Backend.Tests.Fixture;
using Castle.DynamicProxy;
using Interfaces.ClassFactory.Parts;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc.UserControls;
using InternationalPhoneCodes;
using Moq;
using OnlineSOs.Entities.SubEntities.Installations;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOs.Replies.System;
using OnlineSOs.Replies.Systems;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Entities.Installations;
using Types.Views;
using Types;
using ViewModels.AdminTool;
using ViewModels.Frames;
using ViewModels.Resellers;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The administration's installation jobs through the program as the start builds it, from
    /// the installation list's commands down to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class AdministrationJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly Mock<IAdministratorInstallationsServiceContract> _installations;
        private Alvelio.ViewModels.VMMain_CLIQExpressDesktop _main;

        public AdministrationJobTests()
        {
            _installations = _program.Contract<IAdministratorInstallationsServiceContract>();
        }

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The installation list of a factory user, who holds the installations' rights, over
        /// the installations the server lists.
        /// </summary>
        private async Task<VMFInstallationList> InstallationList(params InstallationSO[] installations)
        {
            _installations.Setup(a => a.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns((GetInstallationsRangeServerMessage m) => new GetInstallationsRangeServerReply
                {
                    RangeFrom = m.RangeFrom, RangeTo = m.RangeTo, TotalInstallations = installations.Length,
                    Installations = installations.Skip(m.RangeFrom - 1).Take(m.RangeTo - m.RangeFrom + 1).ToList()
                });
            _main = await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser }, installations[0]);
            var list = _program.Resolve<VMFInstallationList>();
            list.List.NumVisibleItems = 10;
            return list;
        }

        /// <summary>
        /// The installation actions name the phone codes in the invariant culture: the language
        /// specific names ask the language shown for its culture, and a language holds its flag,
        /// a WPF image, which does not load here.
        /// </summary>
        private void PhoneCodesOfNoLanguage()
        {
            var field = _program.ClassFactory.GetType().GetField("_Actions", BindingFlags.Instance | BindingFlags.NonPublic);
            field.SetValue(_program.ClassFactory, new ProxyGenerator().CreateInterfaceProxyWithTarget((IClassFactoryActions)field.GetValue(_program.ClassFactory), new InvariantPhoneCodes(_program.ClassFactory)));
        }

        private sealed class InvariantPhoneCodes : IInterceptor
        {
            private readonly IClassFactory _classFactory;

            public InvariantPhoneCodes(IClassFactory classFactory) => _classFactory = classFactory;

            public void Intercept(Castle.DynamicProxy.IInvocation invocation)
            {
                if (invocation.Method.Name == nameof(IClassFactoryActions.GenerateInstallationActions))
                    invocation.ReturnValue = new InstallationActions(_classFactory, InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService());
                else
                    invocation.Proceed();
            }
        }

        private static InstallationSO Installation(int id, string name) => new InstallationSO { ID = id, Name = name, InstallationType = InstallationSOType.CLIQExpress, RecordVersion = 4 };

        private static InternationalPhoneCodesService PhoneCodes() => InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService();

        /// <summary>
        /// The list's New shows the card of a new installation, as the frame class factory builds
        /// it; its Create sends the installation, its first user, its reseller and its rights, and
        /// the list reads the installations again, and the main window offers it to be chosen.
        /// The card of a listed installation saves its edited name.
        /// </summary>
        [Fact]
        public async Task TheListCreatesAnInstallationFromItsNewCardAndTheCardOfAListedOneSavesItsEditedName()
        {
            VMFInstallationList list = await InstallationList(new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory }, Installation(7, "North"));
            _installations.Setup(a => a.CreateNewExpressInstallation(It.IsAny<CreateNewInstallationServerMessage>()))
                .Returns(new CreateNewInstallationServerReply { Installation = Installation(8, "South") });
            _installations.Setup(a => a.SetInstallationField(It.IsAny<SetInstallationFieldServerMessage>())).Returns(5);
            PhoneCodesOfNoLanguage();
            VMInstallationCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleNewInstallationCard, () => card = new VMNewInstallationCard(_program.ClassFactory, PhoneCodes()));
            _program.Frames.OnFrame(FrameType.SimpleInstallationCard, () => card = new VMInstallationCard(_program.ClassFactory, PhoneCodes()));

            list.CmdShowNewInstallationCard.Execute(null);
            await ProgramFixture.Until(() => card != null);
            var created = card.CmdParamsCreateInstallation;
            created.Installation.Name = "South";
            created.User.Username = "eva";
            created.User.Language = "sv";
            created.Reseller.DisplayName = "Locks AB";
            created.Reseller.Email = "sales@locks.example";
            created.Reseller.PrefixPhone = "SE";
            created.Reseller.MobilePhone = "701234567";
            int reads = _installations.Invocations.Count(i => i.Method.Name == nameof(IAdministratorInstallationsServiceContract.GetInstallationsRange));
            card.CmdCreateInstallation.Execute(created);

            await ProgramFixture.Until(() => _installations.Invocations.Count(i => i.Method.Name == nameof(IAdministratorInstallationsServiceContract.GetInstallationsRange)) > reads);
            _installations.Verify(a => a.CreateNewExpressInstallation(It.Is<CreateNewInstallationServerMessage>(m => m.AccessToken == JobSteps.Token && m.InstallationName == "South"
                && m.Username == "eva" && m.UserLanguage == "sv" && m.ResellerName == "Locks AB" && m.ResellerEmail == "sales@locks.example"
                && m.ResellerMobilePhonePrefix == "SE" && m.ResellerCountryCode == "46" && m.ResellerMobilePhone == "701234567" && m.InstallationRights != null)), Times.Once);

            card = null;
            list.List.NumVisibleItems = 10;
            list.SelectedInstallation = list.List.VisibleItems.Single(i => i.ID == 7);
            list.CmdShowInstallationCard.Execute(list.CmdParamsShowInstallationCard);
            await ProgramFixture.Until(() => card != null);
            card.Name = "North hall";

            _installations.Verify(a => a.SetInstallationField(It.Is<SetInstallationFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7 && m.RecordVersion == 4
                && m.IDField == (int)InstallationField.Name && m.OldValue == "North" && m.NewValue == "North hall")), Times.Once);
            Assert.Equal(5, card.Installation.RecordVersion);

            _main.SelectedInstallation = _main.InstallationList.Single(i => i.ID == 8);
            await ProgramFixture.Until(() => _program.Context.User.UserRights.IDInstallation == 8);
        }

        /// <summary>
        /// The reseller picker of the assignment of systems lists every installation the server
        /// names, more than a range of the list holds; the systems of the reseller picked to move
        /// from are read, and those marked move to the reseller picked to move to.
        /// </summary>
        [Fact]
        public async Task TheResellerPickerListsEveryInstallationAndTheMarkedSystemsOfThePickedResellerMoveToTheOther()
        {
            VMFInstallationList list = await InstallationList(new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory });
            var names = new GetInstallationNamesServerReply();
            names.Installations.AddRange(Enumerable.Range(1, 150).Select(i => new InstallationNameInformationSO { ID = i, Name = "Reseller " + i }));
            _installations.Setup(a => a.GetInstallationNames(It.Is<GetInstallationNamesServerMessage>(m => m.AccessToken == JobSteps.Token))).Returns(names);
            var systems = new GetSystemsRangeByInstallationServerReply { IDInstallation = 130, RangeFrom = 1, RangeTo = 2, TotalSystems = 2 };
            systems.Systems = new[] { 5, 6 }.Select(id => SystemsJobTests.Exported(new SystemSO { ID = id, IDInstallation = 130, SystemNo = "S-" + id, SystemType = SystemSOType.CLIQGo })).ToList();
            _program.Contract<ISystemsServiceContract>().Setup(s => s.GetSystemsRangeByInstallation(It.Is<GetSystemsRangeByInstallationServerMessage>(m => m.IDInstallation == 130))).Returns(systems);
            var transfer = _program.Contract<IAdministratorSystemsServiceContract>();
            transfer.Setup(t => t.TransferSystemsToReseller(It.IsAny<TransferSystemsToResellerMessage>())).Returns(new MulticommandServerReply
            {
                Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(SystemsNotTransferedServerReply), new SystemsNotTransferedServerReply())
            });
            VMFAssignResellerToSystems frame = null;
            _program.Frames.OnFrame(FrameType.AssignResellerToComputers, () => frame = _program.Resolve<VMFAssignResellerToSystems>());
            int listed = 0, picked = 130;
            _program.Views.OnShow<VMResellerSelectionCard>(ViewType.ResellerSelectionCard, picker =>
            {
                listed = picker.Resellers.Count;
                picker.SelectedReseller = picker.Resellers.Single(r => r.ID == picked);
                picker.CmdResellerSelected.Execute(picker.CmdParamsResellerSelected);
            });

            list.CmdAssignResellerToSystems.Execute(list.CmdParamsAssignResellerToSystems);
            await ProgramFixture.Until(() => frame != null);
            frame.CmdShowSelectResellerCard.Execute(frame.CmdParamsShowSelectFromResellerCard);
            Assert.Equal(150, listed);
            picked = 140;
            frame.CmdShowSelectResellerCard.Execute(frame.CmdParamsShowSelectToResellerCard);
            await ProgramFixture.Until(() => frame.Systems.VisibleItems.Any(r => r?.Item.ID == 6));
            var six = frame.Systems.VisibleItems.Single(r => r?.Item.ID == 6);
            six.CmdMarkToTransfer.Execute(six.CmdParamsMarkToTransfer);
            frame.CmdAssignSystemsToReseller.Execute(frame.CmdParamsAssignSystemsToReseller);

            Assert.Equal(149, listed);
            Assert.Equal(("Reseller 130", "Reseller 140"), (frame.FromReseller.Name, frame.ToReseller.Name));
            await ProgramFixture.Until(() => transfer.Invocations.Count > 0);
            transfer.Verify(t => t.TransferSystemsToReseller(It.Is<TransferSystemsToResellerMessage>(m => m.AccessToken == JobSteps.Token && m.FromReseller == 130 && m.ToReseller == 140
                && m.SystemsID.SequenceEqual(new[] { 6 }) && m.SystemsCYMENEX.SequenceEqual(new[] { "S-6" }))), Times.Once);
        }

        /// <summary>
        /// The card of a listed installation shows each of its rights; a right set there is saved
        /// under the record version its rights were read with, and a refused one is put back.
        /// </summary>
        [Fact]
        public async Task TheCardOfAListedInstallationShowsItsRightsAndSavesOneSetUnderTheirRecordVersionAndPutsBackARefusedOne()
        {
            VMFInstallationList list = await InstallationList(new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory }, Installation(7, "North"));
            _program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.Is<GetInstallationRightsByIDServerMessage>(m => m.IDInstallation == 7)))
                .Returns(new InstallationRightsSO { BrandingCode = 5, RecordVersion = 3 });
            var rights = _program.Contract<IAdministratorInstallationRightsServiceContract>();
            rights.Setup(r => r.SetInstallationRightField(It.Is<SetInstallationRightFieldServerMessage>(m => m.IdRight == InstallationRightId.OpenLocks))).Returns(new InstallationRightsSO { BrandingCode = 5, RecordVersion = 4 });
            rights.Setup(r => r.SetInstallationRightField(It.Is<SetInstallationRightFieldServerMessage>(m => m.IdRight == InstallationRightId.BrandingCode))).Throws(new InvalidOperationException());
            VMInstallationCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleInstallationCard, () => card = new VMInstallationCard(_program.ClassFactory, PhoneCodes()));
            list.List.NumVisibleItems = 10;
            list.SelectedInstallation = list.List.VisibleItems.Single(i => i.ID == 7);
            list.CmdShowInstallationCard.Execute(list.CmdParamsShowInstallationCard);
            await ProgramFixture.Until(() => card?.BrandingCode != null);

            Assert.Equal(Enum.GetValues(typeof(InstallationRightId)).Length, card.InstallationRights.Count);
            var openLocks = card.InstallationRights.Single(r => r.InstallationRightId == InstallationRightId.OpenLocks);
            ((ICheckBoxUserControl)openLocks.UserControl).IsChecked = true;
            openLocks.CmdSetInstallationRight.Execute(openLocks.CmdParamSetInstallationRight);
            await ProgramFixture.Until(() => rights.Invocations.Count == 1);
            var brandingCode = (ITextBoxUserControl)card.BrandingCode.UserControl;
            brandingCode.Text = "9";
            card.BrandingCode.CmdSetInstallationRight.Execute(card.BrandingCode.CmdParamSetInstallationRight);

            await ProgramFixture.Until(() => brandingCode.Text == "5");
            rights.Verify(r => r.SetInstallationRightField(It.Is<SetInstallationRightFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 7 && m.RecordVersion == 3
                && m.IdRight == InstallationRightId.OpenLocks && m.NewValue == "T")));
            Assert.True(((ICheckBoxUserControl)openLocks.UserControl).IsChecked);
        }
    }
}
