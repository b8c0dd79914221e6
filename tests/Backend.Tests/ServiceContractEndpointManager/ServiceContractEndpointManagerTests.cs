using System;
using System.IO;
using System.Text;
using CustomExceptions.Online.ServiceContractEnpointManager;
using Interfaces.ClassFactory;
using Interfaces.IO;
using Moq;
using Xunit;

namespace Backend.Tests.ServiceContractEndpointManager
{
    public class ServiceContractEndpointManagerTests
    {
        /// <summary>The manager as the program builds it, reading the given stream as ServicesEndpoints.xml.</summary>
        private static global::ServiceContractEndpointManager.ServiceContractEndpointManager Manager(Func<Stream> xml)
        {
            var file = new Mock<IFile>();
            file.Setup(f => f.GetStream()).Returns(xml);
            var classFactory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            Mock.Get(classFactory.Object.General.IO.GenerateStorage().GetExecutionFolder())
                .Setup(folder => folder.GetFile("ServicesEndpoints.xml")).Returns(file.Object);
            return new global::ServiceContractEndpointManager.ServiceContractEndpointManager(classFactory.Object);
        }

        private static Stream Text(string xml) => new MemoryStream(Encoding.UTF8.GetBytes(xml));

        [Fact]
        public void ShippedFileGivesEveryGroupAnAddressOnThisMachine()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicesEndpoints.xml");
            var manager = Manager(() => File.OpenRead(path));

            Assert.Equal(new Uri("https://localhost/BusinessServices/InstallationRightsServiceContract/"),
                manager.BusinessServices.InstallationRightsEndpoint.Uri);
            Assert.Equal("localhost", manager.AdministratorServices.UsersEndpoint.Uri.Host);
            Assert.Equal("localhost", manager.SecurityTokenServices.SecurityTokenEndpoint.Uri.Host);
        }

        [Fact]
        public void GroupMissingFromTheFileHasNoEndpoint()
        {
            var manager = Manager(() => Text("<Services><Service Type=\"Administrator\" EndpointBaseAddress=\"https://localhost/a/\" /></Services>"));

            var e = Assert.Throws<ServiceContractEndpointNotValidException>(() => manager.BusinessServices.InstallationRightsEndpoint);
            Assert.Equal("InstallationRights", e.Contract);
        }

        [Fact]
        public void MalformedFileIsAParseError()
        {
            var manager = Manager(() => Text("<Services><Service Type=\"Nothing\" /></Services>"));

            Assert.Throws<ServiceContractEndpointFileParseException>(() => manager.BusinessServices);
        }
    }
}
