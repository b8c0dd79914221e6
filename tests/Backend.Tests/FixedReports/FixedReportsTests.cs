using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FixedReports.Business_Objects;
using FixedReports.Misc;
using FixedReports.Reports;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.IO;
using Interfaces.MagneticCards;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services;
using IoCContainer;
using MessagesManager.Messages.ViewManager.FixedReports;
using Moq;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Messages.Accesses;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Misc.Systems;
using OnlineSOs;
using Optional;
using ParametersManager.Parameters.FixedReports;
using Strings;
using Types.Entities.Systems;
using Types.FixedReports;
using UIModel.Lockchart.Report;
using UglyToad.PdfPig;
using Xunit;

namespace Backend.Tests.FixedReports
{
    [Collection("IoC")]
    public class FixedReportsTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IFile> _temporaryFile = new Mock<IFile>();
        private byte[] _pdf;

        public FixedReportsTests()
        {
            var languages = Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups() && l.InvariantStringGroups == new StringGroups());
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(languages);
            StringHelper.ClassFactory = _factory.Object;
            _factory.Setup(f => f.General.IO.GenerateStorage().GetTempFolder().CreateFile(It.IsAny<string>(), false)).Returns(_temporaryFile.Object);
            _temporaryFile.Setup(f => f.Write(It.IsAny<byte[]>())).Callback<byte[]>(bytes => _pdf = bytes);
        }

        /// <summary>The printer as the class factory builds it, writing to the temporary file.</summary>
        private ReportPrinter Printer() => new ReportPrinter(new FileReportOutput(_factory.Object), new ReportProcessorFactory(),
            new InstanceReportSourceFactory(Mock.Of<ICurrentLanguageProvider>(l => l.GetCurrentLanguageLocalizable() == "en")));

        private string PdfText()
        {
            Assert.NotNull(_pdf);
            using (var document = PdfDocument.Open(_pdf))
            {
                return string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
        }

        private ResellerActivationCodeReceipt ResellerReceipt(bool canCreateCliqGoSystems, string countryCode)
        {
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IInstallationRightsService>().System.CanCreateCLIQGoSystems).Returns(canCreateCliqGoSystems);
            var reseller = Mock.Of<IReseller>(r => r.ActivationCode == "AC7781QX" && r.DisplayName == "Nordic Locks" && r.Email == "sales@nordic.example"
                                                   && r.MobilePhone == "91234567" && r.PrefixPhone == "NO");
            var phoneCodes = new Mock<IInternationalPhoneCodesService>();
            if (countryCode != null)
            {
                phoneCodes.Setup(s => s.GetInternationalPhoneCodeByIso("NO")).Returns(Mock.Of<IInternationalPhoneCode>(c => c.CountryCode == countryCode));
            }
            return new ResellerActivationCodeReceipt(_factory.Object, Mock.Of<IInstallation>(i => i.Reseller == reseller), Printer(), phoneCodes.Object);
        }

        [Fact]
        public void TheResellerReceiptIsRenderedToTheTemporaryPdfWithTheResellersCodeAndData()
        {
            ResellerReceipt(true, "47");

            var text = PdfText();
            Assert.Contains("Activation code AC7781QX", text);
            Assert.Contains("Nordic Locks", text);
            Assert.Contains("sales@nordic.example", text);
            Assert.Contains("+47 91234567", text);
            _temporaryFile.Verify(f => f.Dispose());
        }

        [Fact]
        public void WithoutTheRightForCliqGoSystemsTheReceiptLeavesTheCodeOutAndAnUnknownPrefixLeavesTheNumberBare()
        {
            ResellerReceipt(false, null);

            var text = PdfText();
            Assert.DoesNotContain("AC7781QX", text);
            Assert.Contains("Nordic Locks", text);
            Assert.Contains("91234567", text);
            Assert.DoesNotContain("+", text);
        }

        /// <summary>The printer dialog the receipt resolves, closed by the user without a choice.</summary>
        private class CancelledPrinterDialog : IPrinterDialog
        {
            public object ShowDialog() => null;
        }

        [Fact]
        public void PrintingDirectlyWithTheDialogCancelledPrintsNothingAndStillClosesTheViewer()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IPrinterDialog), typeof(CancelledPrinterDialog), InstancingMode.Instanced);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IInstallationRightsService>().System.CanCreateCLIQGoSystems).Returns(true);
            var installation = Mock.Of<IInstallation>(i => i.Reseller == Mock.Of<IReseller>(r => r.ActivationCode == "AC7781QX"));

            new ResellerActivationCodeReceipt(_factory.Object, installation, Printer(), Mock.Of<IInternationalPhoneCodesService>(), true);

            Assert.Null(_pdf);
            _factory.Verify(f => f.Dialogs.GenerateSaveDialog(), Times.Never);
            _factory.Verify(f => f.Managers.ActionManager().FixedReportsActions.CloseReportViewer());
            IoC.UnregisterAllComponents();
        }

        [Fact]
        public void TheViewersPrintOfTheResellerReceiptAsksForAPrinterAndAnotherReportsPrintDoesNot()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((Interfaces.Misc.IDispatcher)null);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(new global::Managers.MessagesManager.MessageManager(_factory.Object));
            var printerDialog = new Mock<IPrinterDialog>();
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            IoC.RegisterComponent(typeof(IPrinterDialog), printerDialog.Object.GetType(), InstancingMode.Singleton).SingletonInstance = printerDialog.Object;
            var receipt = ResellerReceipt(true, "47");

            new global::Heimdal.ClassFactories.Parts.ClassFactoryFixedReports().PrintReport(receipt, FixedReportType.CustomerActivationCodeReceipt);
            printerDialog.Verify(d => d.ShowDialog(), Times.Never);
            new global::Heimdal.ClassFactories.Parts.ClassFactoryFixedReports().PrintReport(receipt, FixedReportType.ResellerActivationCodeReceipt);
            printerDialog.Verify(d => d.ShowDialog(), Times.Once);
            IoC.UnregisterAllComponents();
        }

        private static IPinPukListItem Key(int group, int id, string name, string pin, string puk) =>
            Mock.Of<IPinPukListItem>(k => k.CLIQIdentityGroup == group && k.CLIQIdentityID == id && k.KeyName == name && k.KeyMarking == "M-" + id && k.PIN == pin && k.PUK == puk);

        [Fact]
        public void ThePinPukListShowsEachKeyOfTheInstallationWithItsIdentityPinAndPuk()
        {
            var keys = new ObservableCollection<IPinPukListItem> { Key(3, 17, "Front door", "4711", "99887766"), Key(3, 18, "Store room", "0815", "11223344") };
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().AAKey.PinPukListResult.PinPukList).Returns(keys);
            _factory.Setup(f => f.Managers.ParameterManager().GetParameter<PinPukListInstallationParameter>()).Returns((PinPukListInstallationParameter)null);
            BOPINPUKListReceipt.ClassFactory = _factory.Object;

            new PINPUKListReceipt(_factory.Object, Printer());

            var text = PdfText();
            Assert.Contains("3.17 Front door M-17 4711 99887766", text);
            Assert.Contains("3.18 Store room M-18 0815 11223344", text);
        }

        [Fact]
        public void APinPukListThatCannotBeReadGivesAnEmptyList()
        {
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().CKeys.PinPukListResult).Returns((IPinPukListResult)null);
            BOCKeyPINPUKListReceipt.ClassFactory = _factory.Object;

            Assert.Empty(new BOCKeyPINPUKListReceipt().GetCKeyPINPUKKeys());
        }

        [Fact]
        public void TheCustomerCodeIsGivenOnlyForAnActiveSystemWithACodeAndCarriesItsCustomer()
        {
            var system = new Mock<ISystem>();
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.System).Returns(system.Object);
            BOCustomerActivationCode.ClassFactory = _factory.Object;
            var business = new BOCustomerActivationCode();
            Assert.Null(business.GetCustomerActivationCode());

            var address = Mock.Of<IAddress>(a => a.City == "Oslo" && a.ZipCode == "0150");
            var customer = Mock.Of<ICustomer>(c => c.DisplayName == "Harbour Hotel" && c.Email == "desk@harbour.example" && c.Address == address);
            system.SetupGet(s => s.ActivationCodeRandomPart).Returns("RND42");
            system.SetupGet(s => s.CustomerNumber).Returns("C-100");
            system.SetupGet(s => s.Customer).Returns(Option.Some(customer));

            var item = business.GetCustomerActivationCode();
            Assert.Equal("RND42", item.ActivationCode);
            Assert.Equal("C-100", item.Number);
            Assert.Equal("Harbour Hotel", item.Name);
            Assert.Equal("Oslo", item.City);
            Assert.Equal("0150", item.ZipCode);
        }

        [Fact]
        public void TheCustomerReceiptShowsTheActiveSystemsCodeAndCustomer()
        {
            var customer = Mock.Of<ICustomer>(c => c.DisplayName == "Harbour Hotel" && c.MobilePhone == "55501234" && c.PrefixPhone == "NO"
                                                   && c.Address == Mock.Of<IAddress>(a => a.City == "Oslo" && a.ZipCode == "0150"));
            var system = Mock.Of<ISystem>(s => s.ActivationCodeRandomPart == "RND42" && s.CustomerNumber == "C-100" && s.Customer == Option.Some(customer));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.System).Returns(system);
            var phoneCodes = Mock.Of<IInternationalPhoneCodesService>(p => p.GetInternationalPhoneCodeByIso("NO") == Mock.Of<IInternationalPhoneCode>(c => c.CountryCode == "47"));

            new CustomerActivationCodeReceipt(_factory.Object, Printer(), phoneCodes);

            var text = PdfText();
            Assert.Contains("Activation code RND42", text);
            Assert.Contains("C-100", text);
            Assert.Contains("Harbour Hotel", text);
            Assert.Contains("+47 55501234", text);
            Assert.Contains("0150 Oslo", text);
        }

        [Fact]
        public void ThePinCodeSheetListsTheCardsCodesByPosition()
        {
            var codes = Mock.Of<IIDCardPINCodes>(c => c.PINCodeListID == 7 && c.PINCodes == new System.Collections.Generic.List<string> { "1234", "5678" });
            var card = Mock.Of<ISystemIDCard>(c => c.SystemNo == "SYS-9" && c.IDCardNo == "ID-3" && c.PINCodes == codes);

            new PINCodesReceipt(_factory.Object, card, Printer());

            var text = PdfText();
            Assert.Contains("SYS-9", text);
            Assert.Contains("ID-3", text);
            Assert.Contains("1 1234 2 5678", text);
        }

        [Fact]
        public void TheLockchartReportIsRenderedWithTheSystemsKeysCylindersAndAccesses()
        {
            var system = Mock.Of<ISystem>(s => s.SystemNo == "SYS-9" && s.ID == 4 && s.Customer == Option.None<ICustomer>());
            var reseller = Mock.Of<IReseller>(r => r.DisplayName == "Nordic Locks" && r.ID == 2);
            var side = Mock.Of<ICylinderSide>(d => d.SideType == CylinderSideType.Electronic && d.Length == "30");
            var keys = new Mock<IElectronicKeysTransceiverDispatcher>();
            keys.Setup(k => k.GetElectronicKeysRangeBySystem(It.IsAny<KeysArrangement>(), It.IsAny<PageIndex>(), It.IsAny<int>(), system)).Returns(new RangeInformation<IElectronicKey>
            {
                Elements = { Mock.Of<IElectronicKey>(k => k.ID == 11 && k.Name == "Caretaker" && k.Marking == "K-11") }, Total = 1
            });
            var cylinders = new Mock<ICylindersTransceiverDispatcher>();
            cylinders.Setup(c => c.GetCylindersRangeBySystem(system, It.IsAny<PageIndex>(), It.IsAny<int>(), null, It.IsAny<Option<string>>())).Returns(new RangeInformation<ICylinder>
            {
                Elements = { Mock.Of<ICylinder>(c => c.ID == 21 && c.Name == "Boiler room" && c.Marking == "C-21" && c.ASide == side && c.BSide == side) }, Total = 1
            });
            var accesses = new Mock<IKeyAccessesTransceiverDispatcher>();
            accesses.Setup(a => a.GetLockchartTotalItems(2, 4)).Returns(new LockchartTotalItemsSo { ElementCount = 1, CylinderCount = 1 });
            accesses.Setup(a => a.GetLockchartFragment(2, 4, 1, It.IsAny<DataSizeSo>(), It.IsAny<DataSizeSo>())).Returns(new LockchartFragmentSo
            {
                Keys = new List<KeyProgrammingInfoSo> { new KeyProgrammingInfoSo { Id = 11 } },
                Cylinders = new List<CylinderProgrammingInfoSo> { new CylinderProgrammingInfoSo { Id = 21 } },
                Authorizations = new List<LockchartAuthorizationItemSo> { new LockchartAuthorizationItemSo { ElementId = 11, CylinderId = 21, SideA = AuthorizationType.Full } }
            });
            var report = new LockchartReport(new LockchartDataGenerator(system, reseller, keys.Object, cylinders.Object, accesses.Object), Printer(), new Mock<IMessageManager>().Object, Mock.Of<IPrinterDialog>());
            var renderings = 0;
            report.Rendered += (sender, e) => renderings++;

            Printer().PrintToPdf(report);

            var text = PdfText();
            Assert.Equal(1, renderings);
            Assert.Contains("SYS-9", text);
            Assert.Contains("Caretaker", text);
            Assert.Contains("Boiler room", text);
            Assert.Contains("30, 30", text);
        }
    }
}
