using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Types.Wipe;
using Xunit;

namespace Backend.Tests.WipeElementsServiceWipeElementsS
{
    public class WipeElementsServiceTests
    {
        [Fact]
        public async Task AWipeIsRequestedFromTheWipeElementsContainer()
        {
            var container = new Mock<IWipeElementsEntityContainer>();
            container.Setup(c => c.WipeElementAsync(WipeElementType.Key)).Returns(Task.CompletedTask);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IWipeElementsDataContainer>().GetEntityContainer<IWipeElementsEntityContainer>()).Returns(container.Object);

            await new global::WipeElementsService.WipeElementsService.WipeElementsService(factory.Object).WipeElementAsync(WipeElementType.Key);

            container.Verify(c => c.WipeElementAsync(WipeElementType.Key));
        }
    }
}
