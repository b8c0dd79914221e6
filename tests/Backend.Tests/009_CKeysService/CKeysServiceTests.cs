using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.CKeysService
{
    public class CKeysServiceTests
    {
        [Fact]
        public void ACKeyIsLookedUpInTheInstallationAndSystemOfTheServicesSystem()
        {
            var container = new Mock<ICKeysEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<ICKeysEntityContainer>()).Returns(container.Object);
            context.Setup(c => c.System.Ref_IDInstallation).Returns(3);
            context.Setup(c => c.System.ID).Returns(9);
            var key = new Mock<ICKey>().Object;
            container.Setup(c => c.GetCKeyByID(3, 9, 12)).Returns(key);

            Assert.Same(key, new global::CKeysService.CKeysService(new Mock<IClassFactory>().Object, context.Object).GetCKeyByID(12));
        }
    }
}
