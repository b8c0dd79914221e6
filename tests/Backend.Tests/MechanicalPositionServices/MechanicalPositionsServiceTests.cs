using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using MechanicalPositionServices;
using Moq;
using Xunit;

namespace Backend.Tests.MechanicalPositionServices
{
    public class MechanicalPositionsServiceTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task ALockedPositionIsOnlyMarkedDeletedAndAnUnlockedOneRemoved(bool locked)
        {
            var positions = new Mock<IMechanicalPositionsEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IMechanicalPositionsEntityContainer>()).Returns(positions.Object);
            var position = new Mock<IMechanicalPosition> { DefaultValue = DefaultValue.Mock };
            position.Setup(p => p.Lockings.HasFlagsLockedByObject()).Returns(locked);
            positions.Setup(p => p.SetMechanicalPositionAsDeletedAsync(position.Object)).Returns(Task.CompletedTask);
            positions.Setup(p => p.DeleteMechanicalPositionAsync(position.Object)).Returns(Task.CompletedTask);

            await new MechanicalPositionsService(new Mock<IClassFactory>().Object, context.Object).DeleteMechanicalPositionAsync(position.Object);

            positions.Verify(p => p.SetMechanicalPositionAsDeletedAsync(position.Object), locked ? Times.Once() : Times.Never());
            positions.Verify(p => p.DeleteMechanicalPositionAsync(position.Object), locked ? Times.Never() : Times.Once());
        }
    }
}
