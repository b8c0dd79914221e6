using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using DesktopLibrary.IO;
using FixedReports.Misc;
using Interfaces.IO;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.CKeys;
using OnlineSOs.Messages.Customers;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.Resellers;
using OnlineSOs.Replies.CKeys;
using OnlineSOs.Replies.Installations;
using ParametersManager.Parameters.FixedReports;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using UglyToad.PdfPig;
using ViewModels.AdminTool;
using ViewModels.Frames;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The fixed reports from the command that asks for them, through the program as the start
    /// builds it, to the PDF the report viewer shows. The viewer's view model holds the WPF PDF
    /// viewer, which does not load here: the viewer shown builds its report from the fixed report
    /// parameter as its view model does, and reads back the PDF that report rendered; the
    /// temporary folder it is written to is the file system's edge, faked as a folder of the test.
    /// </summary>
    [Collection("IoC")]
    public class ReportsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private string _shown;

        public ReportsJobTests()
        {
            Directory.CreateDirectory(_folder);
            _program.Register(Mock.Of<IStorage>(s => s.GetTempFolder() == new FolderDesktop(_program.ClassFactory, _folder)));
            _program.Views.OnShow<Telerik.Reporting.Report>(ViewType.ReportViewer, report =>
            {
                using (var pdf = PdfDocument.Open(new FileReportOutput(_program.ClassFactory).ReadTemporaryFile()))
                    _shown = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }, () =>
            {
                var asked = _program.ClassFactory.Managers.ParameterManager().GetParameter<FixedReportParameter>();
                return _program.ClassFactory.FixedReports.GenerateReport(asked.Type, asked.Parameter);
            });
        }

        public void Dispose()
        {
            _program.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The C key list's PIN/PUK list button reads the open system's list from the server and
        /// shows each key with its identity, PIN and PUK. The list is the container's view model,
        /// as KeysJobTests makes it (the fixture gives lists no template selectors).
        /// </summary>
        [Fact]
        public async Task TheCKeyListsPINPUKListShowsEachKeyOfTheOpenSystemTheServerLists()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(8);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            var listed = new CKeyListPINPUKServerReply { InstallationName = "Own", SystemNumber = "S8" };
            listed.PinPukList.Add(new PinPukListItemSO(3, 17, "Front door", "M-17", "4711", "99887766"));
            cKeys.Setup(c => c.ListPINPUK(It.IsAny<CKeyListPINPUKServerMessage>())).Returns(JobSteps.Done(typeof(CKeyListPINPUKServerReply), listed));

            var list = _program.Resolve<VMFCKeyList>();

            list.CmdShowCKeyPINPUKListReport.Execute(null);

            await ProgramFixture.Until(() => _shown != null);
            cKeys.Verify(c => c.ListPINPUK(It.Is<CKeyListPINPUKServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8)), Times.Once);
            Assert.Contains("3.17 Front door M-17 4711 99887766", _shown);
        }

        /// <summary>
        /// The card of a listed installation prints its reseller's receipt: the reseller the
        /// server holds for it, with the activation code, which the signed-in installation's
        /// right to create CLIQ Go systems lets show.
        /// </summary>
        [Fact]
        public async Task TheInstallationCardsReceiptShowsTheResellerTheServerHoldsWithItsActivationCode()
        {
            var factory = new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory };
            var north = new InstallationSO { ID = 7, Name = "North", InstallationType = InstallationSOType.CLIQExpress, IDReseller = 130 };
            _program.Contract<IAdministratorInstallationsServiceContract>().Setup(a => a.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns(new GetInstallationsRangeServerReply { RangeFrom = 1, RangeTo = 2, TotalInstallations = 2, Installations = new System.Collections.Generic.List<InstallationSO> { factory, north } });
            var resellers = _program.Contract<IResellersServiceContract>();
            resellers.Setup(r => r.GetResellerByID(It.IsAny<GetResellerByIDServerMessage>()))
                .Returns(new ResellerSO { ID = 130, DisplayName = "Nordic Locks", Email = "sales@nordic.example", ActivationCode = "AC7781QX" });
            await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser }, factory, new InstallationRightsSO { CanCreateCLIQGoSystems = true });
            VMInstallationCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleInstallationCard, () => card = new VMInstallationCard(_program.ClassFactory, global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService()));
            var list = _program.Resolve<VMFInstallationList>();
            list.List.NumVisibleItems = 10;
            list.SelectedInstallation = list.List.VisibleItems.Single(i => i.ID == 7);
            list.CmdShowInstallationCard.Execute(list.CmdParamsShowInstallationCard);
            await ProgramFixture.Until(() => card != null);

            card.CmdPrintResellerActivationCodeReport.Execute(card.CmdParamsPrintResellerActivationCodeReport);

            await ProgramFixture.Until(() => _shown != null);
            resellers.Verify(r => r.GetResellerByID(It.Is<GetResellerByIDServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDReseller == 130)), Times.Once);
            Assert.Contains("Activation code AC7781QX", _shown);
            Assert.Contains("Nordic Locks", _shown);
            Assert.Contains("sales@nordic.example", _shown);
        }

        /// <summary>
        /// The main window's receipt item, with a CLIQ Go system open, shows the system's
        /// activation code and the customer the server holds for it.
        /// </summary>
        [Fact]
        public async Task TheMainWindowsReceiptShowsTheOpenCLIQGoSystemsCodeAndCustomer()
        {
            await _program.SignInAsync();
            _program.Contract<ICustomersServiceContract>().Setup(c => c.GetCustomerByID(It.Is<GetCustomerByIDServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDCustomer == 48)))
                .Returns(new CustomerSO { ID = 48, DisplayName = "Harbour Hotel", Email = "desk@harbour.example", Address = new AddressSO { City = "Oslo", ZipCode = "0150" } });
            await _program.OpenSystemAsync(8, SystemSOType.CLIQGo, system => (system.ActivationCodeRandomPart, system.IDCustomer, system.CustomerNumber) = ("RND42", 48, "C-100"));

            _program.MainWindow().CmdPrintActivationCodeReport.Execute(null);

            await ProgramFixture.Until(() => _shown != null);
            Assert.Contains("Activation code RND42", _shown);
            Assert.Contains("C-100", _shown);
            Assert.Contains("Harbour Hotel", _shown);
            Assert.Contains("0150 Oslo", _shown);
        }
    }
}
