using System.IO;
using System.Linq;
using FixedReports.Misc;
using FixedReports.Reports;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.IO;
using Interfaces.MagneticCards;
using Interfaces.Services.IO.LanguagesService;
using Moq;
using Strings;
using Telerik.Windows.Documents.Fixed;
using UglyToad.PdfPig;
using Xunit;

namespace Backend.Tests.FixedReports
{
    [Collection("IoC")]
    public class ReportViewerDocumentTests
    {
        [Fact]
        public void TheViewerDocumentHoldsEveryPageTheReportRenderedToTheTemporaryFile()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            var languages = Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups() && l.InvariantStringGroups == new StringGroups());
            factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(languages);
            StringHelper.ClassFactory = factory.Object;
            byte[] pdf = null;
            var written = new Mock<IFile>();
            written.Setup(f => f.Write(It.IsAny<byte[]>())).Callback<byte[]>(bytes => pdf = bytes);
            var folder = factory.Object.General.IO.GenerateStorage().GetTempFolder();
            Mock.Get(folder).Setup(f => f.CreateFile("FixedReport.pdf", false)).Returns(written.Object);
            Mock.Get(folder).Setup(f => f.OpenFileToRead("FixedReport.pdf")).Returns(() => Mock.Of<IFile>(f => f.GetBytes() == pdf));
            factory.Setup(f => f.Managers.ActionManager().FixedReportsActions.GetReportFilename()).Returns("FixedReport.pdf");
            var codes = Mock.Of<IIDCardPINCodes>(c => c.PINCodeListID == 7 && c.PINCodes == Enumerable.Range(1000, 120).Select(n => n.ToString()).ToList());
            var printer = new ReportPrinter(new FileReportOutput(factory.Object), new ReportProcessorFactory(),
                new InstanceReportSourceFactory(Mock.Of<ICurrentLanguageProvider>(l => l.GetCurrentLanguageLocalizable() == "en")));

            new PINCodesReceipt(factory.Object, Mock.Of<ISystemIDCard>(c => c.SystemNo == "SYS-9" && c.PINCodes == codes), printer);
            var source = new PdfDocumentSource(new MemoryStream(new FileReportOutput(factory.Object).ReadTemporaryFile()));

            using (var rendered = PdfDocument.Open(pdf))
            {
                Assert.True(rendered.NumberOfPages > 1);
                Assert.Equal(rendered.NumberOfPages, source.Document.Pages.Count);
            }
        }
    }
}
