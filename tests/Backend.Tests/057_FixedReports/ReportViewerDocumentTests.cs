using System;
using System.IO;
using System.Linq;
using Actions.FixedReportsActions;
using DesktopLibrary.IO;
using FixedReports.Misc;
using Heimdal.ClassFactories.Parts;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.MagneticCards;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Moq;
using Strings;
using Telerik.Windows.Documents.Fixed;
using Types.FixedReports;
using Xunit;

namespace Backend.Tests.FixedReports
{
    /// <summary>
    /// The report viewer's report, built by the class factory as the viewer's view model builds
    /// it, rendered into the temporary file of a real temporary folder and read back into the
    /// PDF viewer's document as the view model does.
    /// </summary>
    [Collection("IoC")]
    public class ReportViewerDocumentTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };

        public ReportViewerDocumentTests()
        {
            Directory.CreateDirectory(_folder);
            var languages = Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups() && l.InvariantStringGroups == new StringGroups() && l.GetCurrentLanguageLocalizable() == "en");
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(languages);
            _factory.Setup(f => f.General.IO.Files.GenerateIFile(It.IsAny<object>(), It.IsAny<string>())).Returns((object stream, string name) => new FileDesktop((Stream)stream, name));
            _factory.Setup(f => f.General.IO.GenerateStorage().GetTempFolder()).Returns(() => new FolderDesktop(_factory.Object, _folder));
            _factory.Setup(f => f.Managers.ActionManager().FixedReportsActions).Returns(() => new FixedReportsActions(_factory.Object));
            StringHelper.ClassFactory = _factory.Object;
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
        }

        public void Dispose()
        {
            IoC.UnregisterAllComponents();
            Directory.Delete(_folder, true);
        }

        private int ShownPages(int codes)
        {
            var pinCodes = Mock.Of<IIDCardPINCodes>(c => c.PINCodeListID == 7 && c.PINCodes == Enumerable.Range(1000, codes).Select(n => n.ToString()).ToList());
            Assert.NotNull(new ClassFactoryFixedReports().GenerateReport(FixedReportType.PINCodesReceipt, Mock.Of<ISystemIDCard>(c => c.SystemNo == "SYS-9" && c.PINCodes == pinCodes)));
            return new PdfDocumentSource(new MemoryStream(new FileReportOutput(_factory.Object).ReadTemporaryFile())).Document.Pages.Count;
        }

        [Fact]
        public void TheViewerShowsEachPageOfTheReportWrittenToTheTemporaryFileWhetherItWasMissingOrHeldALongerOne()
        {
            Assert.True(ShownPages(150) > 1);
            Assert.Equal(1, ShownPages(2));
        }
    }
}
