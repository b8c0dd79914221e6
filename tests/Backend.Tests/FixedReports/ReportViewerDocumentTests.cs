using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System;
using Actions.FixedReportsActions;
using DesktopLibrary.IO;
using FixedReports.Business_Objects;
using FixedReports.Misc;
using Heimdal.ClassFactories.Parts;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Moq;
using ParametersManager.Parameters.FixedReports;
using Strings;
using Types.FixedReports;
using UglyToad.PdfPig;
using Xunit;

namespace Backend.Tests.FixedReports
{
    /// <summary>
    /// The report viewer's report, built by the class factory as the viewer's view model builds
    /// it, rendered into the temporary file of a real temporary folder and read back as the
    /// view model reads it for the PDF viewer.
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

        private byte[] Shown(int keys)
        {
            var list = Enumerable.Range(1, keys).Select(n => Mock.Of<IPinPukListItem>(k => k.CLIQIdentityGroup == keys && k.CLIQIdentityID == n && k.KeyName == "Door " + n && k.PIN == "4711" && k.PUK == "9988")).ToList();
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().AAKey.PinPukListResult.PinPukList).Returns(new ObservableCollection<IPinPukListItem>(list));
            _factory.Setup(f => f.Managers.ParameterManager().GetParameter<PinPukListInstallationParameter>()).Returns((PinPukListInstallationParameter)null);
            BOPINPUKListReceipt.ClassFactory = _factory.Object;
            Assert.NotNull(new ClassFactoryFixedReports().GenerateReport(FixedReportType.PINPUKListReceipt, null));
            return new FileReportOutput(_factory.Object).ReadTemporaryFile();
        }

        private static string Text(byte[] pdf)
        {
            using (var document = PdfDocument.Open(pdf))
            {
                return string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
        }

        /// <summary>
        /// The AA key list's PIN/PUK report, as its button opens it: the viewer reads back the
        /// report just written to the temporary file, whole and alone, whether the file was
        /// missing or held a longer report.
        /// </summary>
        [Fact]
        public void TheViewerReadsThePinPukListJustWrittenToTheTemporaryFileWhetherItWasMissingOrHeldALongerOne()
        {
            Assert.Contains("150.149 Door 149", Text(Shown(150)));

            byte[] pdf = Shown(2);
            Assert.Contains("2.2 Door 2", Text(pdf));
            Assert.Equal(1, Regex.Matches(Encoding.ASCII.GetString(pdf), "%%EOF").Count);
        }
    }
}
