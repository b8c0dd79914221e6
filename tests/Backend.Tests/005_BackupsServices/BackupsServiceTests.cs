using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.BackupRequests;
using Moq;
using Xunit;

namespace Backend.Tests.BackupsServices
{
    public class BackupsServiceTests
    {
        [Fact]
        public void TheBackupStatusIsTheBackupsContainersSummaryForTheUser()
        {
            var factory = new Mock<IClassFactory>();
            var container = new Mock<IBackupsEntityContainer>();
            IBackupRequestsSummary summary = new DataModel.BackupRequests.BackupRequestsSummary();
            container.Setup(c => c.GetBackupRequestsSummary(2, 5)).Returns(summary);
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IBackupsDataContainer>().GetEntityContainer<IBackupsEntityContainer>()).Returns(container.Object);

            Assert.Same(summary, new global::BackupsServices.BackupsService(factory.Object).GetBackupStatus(2, 5));
        }
    }
}
