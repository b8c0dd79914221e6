using System.Net.Security;
using Heimdal;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.Specifics;
using Interfaces.Managers;
using Moq;
using Types.General;
using Xunit;

namespace Backend.Tests.Heimdal
{
    public class StartTests
    {
        [Fact]
        public void AFieldStationGetsNoneOfTheInstallationSpecificDataContainers()
        {
            var dataManager = new Mock<IDataManager>();
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.DataManager()).Returns(dataManager.Object);

            DefaultDataContainersLoader.LoadSpecificsDataContainers(factory.Object, InstallationType.FieldStation);
            dataManager.Verify(m => m.AddDataContainer<IAAKeysDataContainer>(It.IsAny<IDataContainer>()), Times.Never());

            DefaultDataContainersLoader.LoadSpecificsDataContainers(factory.Object, InstallationType.ReleaseBranch);
            dataManager.Verify(m => m.AddDataContainer<IElectronicProductsDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
            dataManager.Verify(m => m.AddDataContainer<IAAKeysDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
            dataManager.Verify(m => m.AddDataContainer<IWipeElementsDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
        }

        [Fact]
        public void ACertificateThePlatformRejectsIsRejectedBeforeAnyIdentityCheck()
        {
            var callback = RemoteCertificateValidationCallbackFactory.Create(new SelfSignedCertificateIdentity());

            Assert.False(callback(null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));
        }
    }
}
