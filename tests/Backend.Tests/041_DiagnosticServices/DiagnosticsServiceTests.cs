using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.DiagnosticServices
{
    public class DiagnosticsServiceTests
    {
        [Fact]
        public async Task ASystemsSIQFileComesFromTheDiagnosticsContainer()
        {
            var container = new Mock<IDiagnosticsEntityContainer>();
            var file = new byte[] { 7 };
            container.Setup(c => c.GetSIQFileAsync(3, 9)).ReturnsAsync(file);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IDiagnosticsEntityContainer>()).Returns(container.Object);

            Assert.Same(file, await new global::DiagnosticServices.DiagnosticsService(new Mock<IClassFactory>().Object, context.Object).GetSIQFileAsync(3, 9));
        }
    }
}
