using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.CylindersService
{
    public class CylindersServiceTests
    {
        [Fact]
        public void ACylinderIsLookedUpInTheServicesSystem()
        {
            var container = new Mock<ICylindersEntityContainer>();
            var system = new Mock<ISystem>();
            system.Setup(s => s.Ref_IDInstallation).Returns(3);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<ICylindersEntityContainer>()).Returns(container.Object);
            context.Setup(c => c.System).Returns(system.Object);
            var cylinder = new Mock<ICylinder>().Object;
            container.Setup(c => c.GetCylinderByID(3, system.Object, 5)).Returns(cylinder);

            Assert.Same(cylinder, new global::CylindersService.CylindersService(new Mock<IClassFactory>().Object, context.Object).GetCylinderByID(5));
        }
    }
}
