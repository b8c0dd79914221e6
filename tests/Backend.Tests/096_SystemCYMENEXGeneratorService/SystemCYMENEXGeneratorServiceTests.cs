using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Xunit;

namespace Backend.Tests.SystemCYMENEXGeneratorService
{
    public class SystemCYMENEXGeneratorServiceTests
    {
        [Fact]
        public async Task TheGeneratorIsResetInItsContainer()
        {
            var container = new Mock<ISystemCYMENEXGeneratorEntityContainer>();
            container.Setup(c => c.ResetSystemCYMENEXGeneratorAsync()).Returns(Task.CompletedTask);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ISystemCYMENEXGeneratorDataContainer>().GetEntityContainer<ISystemCYMENEXGeneratorEntityContainer>()).Returns(container.Object);

            await new global::SystemCYMENEXGeneratorService.SystemCYMENEXGeneratorService(factory.Object).ResetSystemCYMENEXGenerator();

            container.Verify(c => c.ResetSystemCYMENEXGeneratorAsync());
        }
    }
}
